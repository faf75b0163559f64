/*
 * Enhance button that shows the gold cost of the shown team's next formation enhance level.
 * UpdateData makes the button visible only when the formation is below the configured maximum
 * level and the user's level meets the next level's requirement; in that case it caches the gold
 * cost. A click compares the user's gold with that cached cost. It then opens either a
 * not-enough-gold confirm or the enhance confirmation popup.
 */
using UnityEngine;
using drataTo.Service.DataManager;
using drataTo.Utils.Core;
using drataTo.Utils.Core.DesignPattern.servicelocator;
using drataTo.Utils.Core.DesignPattern.command;
using drataTo.Utils.Core.DesignPattern.observer;
using rot.main;
using rot.main.datamanager;
using rot.config;
using rot.net;
using rot.net.model;
using rot.sharelib.dataManager.user;
using rot.sharelib.dataManager.userData;
using rot.dataManager;

public class FormationEnhanceCostView : MonoBehaviour {
	public UILabel lb_cost;
	/// <summary>
	/// Holds the value from the last UpdateData that made the button visible; a hidden update
	/// leaves it unchanged.
	/// </summary>
	private int cost;
	
	private void Awake() {
		UIEventListener.Get(gameObject).onClick += SendEnhance;
	}
	
	public void UpdateData() {
		var teamWithFormationParameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		var teamData = Service.Get<UserTeam> ().GetTeamData (teamWithFormationParameter.teamID);
		var formation = FormationTools.GetFormation (Service.Get<UserData>().formationData.formations, teamData.formationID);
		var show = false;
		// At the maximum level there are no further requirements to look up, so the button stays
		// hidden.
		if (formation.enhanceLevel < Service.Get<ConfigManager> ().GetConstantConfig ().maxFormationEnhanceLv) {
			var info = Service.Get<ConfigManager>().GetArenaTeamFormationConfig().GetEnhanceRequirements(formation.enhanceLevel + 1);
			int currentLevel = Service.Get<UserData>().GetLevel();
			var configLevel = (int)(info.level);
			if (currentLevel >= configLevel) {
				show = true;
				cost = info.gold;
				lb_cost.text = cost.ToString ();
			}
		}
		NGUITools.SetActive (gameObject, show);
	}

	private void SendEnhance(GameObject o) {
		var isNotEnoughGold = Service.Get<UserData> ().gold < cost;
		if (isNotEnoughGold) {
			// The YES action of the not-enough-gold confirm opens the Gold tab of the chest shop
			// and passes an empty callback.
			var ok = new EventDelegate (() => {
				Service.Get<SignalManager> ().quickShowChestSignal.Dispatch (DrawShopTab.Gold, new EventDelegate (() => {
				}));
			});
			Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch (new ConfirmPopupParameter (string.Empty, LocalizationText.NOT_ENOUGH_GOLD, null, ok, LocalizationText.NO, LocalizationText.YES));
		} else {
			Service.Get<SignalManager>().showFormationEnhanceConfirmPopupSignal.Dispatch();
		}
	}
}
