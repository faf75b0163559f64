/*
 * Shows one row of the purchase popup that names a place where a material drops, with an
 * availability tag and a button that takes the player there. Show fills the text, starts a sliding
 * tween on the name label, and sets the enclosing panel's right anchor so the name stops short of
 * the tag. IsAvailable decides from the player's level and progress whether the place can be
 * visited. Only when it returns true does the button hide both release-hero popups and navigate
 * through GoToTakenPlaceManager.
 */
using UnityEngine;
using drataTo.Utils.Core;

namespace rot.main.releaseNewHero {
	public class ReleaseNewHeroMaterialWhereToGetView : MonoBehaviour {

		public UILabel lb_text;
		public UILabel lb_available;
		public UISprite btn;
		private ReleaseNewHeroDataManager.MaterialDropPlace place;

		void Awake () {
			UIEventListener.Get(btn.gameObject).onClick += Go;
		}

		public void Show(ReleaseNewHeroDataManager.MaterialDropPlace place){
			NGUITools.SetActiveSelf(gameObject, true);
			this.place = place;
			lb_available.text = string.Format(GetFormat(), IsAvailable() ? LocalizationText.AVAILABLE 
			                                                             : LocalizationText.WHERE_TO_GET_NOT_AVAILABLE);
			lb_text.text = GetText(place);
			// 260 minus the tag label's width becomes the panel's right anchor offset below; for
			// example, a 60-wide tag gives 200.
			float endPos = 260 - lb_available.width;
			TweenPosition tween = lb_text.gameObject.GetComponent<TweenPosition>();
			// Slides the label left by its own width over 5 seconds, restarting from the start
			// position on every Show.
			tween.to = new Vector3(-lb_text.width, 0, 0);
			tween.duration = 5.0F;
			tween.ResetToBeginning();
			tween.PlayForward();
			UIPanel panel = NGUITools.FindInParents<UIPanel>(lb_text.gameObject);
			panel.rightAnchor.absolute = (int)endPos;
			btn.GetComponent<UISprite>().spriteName = IsAvailable() ? "btn_bg" : "btn_bg_active";;

		}

		public void Hide(){
			NGUITools.SetActiveSelf(gameObject, false);
		}

		/// <summary>
		/// Maps each drop place to its localized label; any other value gives an empty string.
		/// </summary>
		private string GetText(ReleaseNewHeroDataManager.MaterialDropPlace place){
			switch (place){
			case ReleaseNewHeroDataManager.MaterialDropPlace.SCENARIO : return LocalizationText.RELEASE_NEW_HERO_MATERIAL_DROP_SCENARIO;
			case ReleaseNewHeroDataManager.MaterialDropPlace.TOWER : return LocalizationText.RELEASE_NEW_HERO_MATERIAL_DROP_TOWER;
			case ReleaseNewHeroDataManager.MaterialDropPlace.DAILYBOSS : return LocalizationText.RELEASE_NEW_HERO_MATERIAL_DROP_DAILYBOSS;
			case ReleaseNewHeroDataManager.MaterialDropPlace.DEFENSEMODE : return LocalizationText.RELEASE_NEW_HERO_MATERIAL_DROP_DEFENSEMODE;
			default : return string.Empty;
			}
		}

		/// <summary>
		/// Maps each drop place to its navigation target id; any other value gives 0.
		/// </summary>
		private int GetPlaceId(ReleaseNewHeroDataManager.MaterialDropPlace place){
			switch(place){
			case ReleaseNewHeroDataManager.MaterialDropPlace.SCENARIO : return GoToTakenPlaceManager.WORLDMAP;
			case ReleaseNewHeroDataManager.MaterialDropPlace.TOWER : return GoToTakenPlaceManager.TOWER;
			case ReleaseNewHeroDataManager.MaterialDropPlace.DAILYBOSS : return GoToTakenPlaceManager.DAILY_BOSS;
			case ReleaseNewHeroDataManager.MaterialDropPlace.DEFENSEMODE : return GoToTakenPlaceManager.DEFENSE_MODE;
			default : return 0;
			}
		}

		/// <summary>
		/// Clicks on unavailable places are ignored. Both popups are hidden through their signals
		/// before the navigation call.
		/// </summary>
		void Go(GameObject o){
			if(IsAvailable()){
				Service.Get<ReleaseNewHeroSignalManager>().hideReleaseNewHeroMaterialPurchasePopupSignal.Dispatch();
				Service.Get<ReleaseNewHeroSignalManager>().hideReleaseNewHeroPopupSignal.Dispatch();
				Service.Get<GoToTakenPlaceManager>().OnClick(GetPlaceId(place), null);
			}
		}

		/// <summary>
		/// SCENARIO is always available. DAILYBOSS and DEFENSEMODE compare the user level with the
		/// unlock level of their first difficulty. TOWER also needs scenario progress entry 14 to
		/// exist and the user level to reach the first tower unlock level.
		/// </summary>
		private bool IsAvailable(){
			switch (this.place){
			case ReleaseNewHeroDataManager.MaterialDropPlace.SCENARIO : return true;
			case ReleaseNewHeroDataManager.MaterialDropPlace.DAILYBOSS : 
				DailyBossDifficultyConfig dailyBossDifficultyConfig = Service.Get<rot.main.dailyboss.DailyBossDataManager>().GetDailyBossDifficultyConfig(rot.main.dailyboss.DailyBossDifficulty.ONE);
				return Service.Get<UserData>().GetLevel() >= dailyBossDifficultyConfig.unlockLevel;
			case ReleaseNewHeroDataManager.MaterialDropPlace.DEFENSEMODE : 
				int minUserLevel = Service.Get<rot.main.defense.DefenseModeDataManager>().GetDefenseModeDifficultyConfig(rot.main.defense.DefenseModeDifficulty.ONE).minUserLevel;
				return Service.Get<UserData>().GetLevel() >= minUserLevel;
			case ReleaseNewHeroDataManager.MaterialDropPlace.TOWER : 
				ScenarioProgress towerProgress = Service.Get<WorldMapData>().GetScenarioProgress(14);
				bool finishIntro = towerProgress != null;
				bool reachUnlockedLevel = Service.Get<UserData>().GetLevel() >= Service.Get<ConfigManager>().GetConstantConfig().towerUnlockLevel[0];
				return finishIntro && reachUnlockedLevel;
			default : return false;
			}
		}

		private string GetFormat(){
			return IsAvailable() ? "[[ff4d4d]{0}[-]]" : "[[ff4d4d]{0}[-]]";
		}

	}
}
