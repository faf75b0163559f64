/*
 * Drives the post-battle result panel. Init builds the model root, the title frame and the reward
 * frames. For each team member it then creates a level bar and asynchronously loads the hero
 * model, attaching the bar to the model and seeding its starting experience. SetResult must be
 * called before Show, because OnEnable's tutorial checks and ShowResult both branch on the stored
 * star count. That count selects the victory or defeat layout, animations and voice.
 * ShowExpAndLevel later feeds the post-battle levels into the bars.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using drataTo;
using drataTo.Utils.Core;
using UnityEngine;
using LitJson;
using spine.unity;
using drataTo.Assets;
using rot.net.model;
using config.rot;
using rot.main.datamanager;
using rot.main.key;
using rot.main.network;
using rot.main.sm.states;
using rot.main.sm.states.login;
using rot.main.signals;
using rot.config;
using rot.login.network.signal;
using rot.ca.datamanager;
using rot.utils;
using rot.core.signal;

namespace rot.main.view
{
	public class ResultPanelView : strange.extensions.mediation.impl.View
	{
		public ButtonView nextBtn;
		public ButtonView previousBtn;
		public ButtonView replayBtn;
		public ButtonView mapBtn;
		public ButtonView homeBtn;
		public FrameCollectedRewardView victoryFrame;
		public FrameCollectedRewardView losingFrame;
		public UILabel stageLabel;
		private ResultTitleFrameView titleFrame;
		/// <summary>
		/// Holds one entry per team member, indexed like the member list and the model parents.
		/// </summary>
		private HeroLvBarView[] heroLvDisplayers;
		private ResultModelParents modelRoot;
		private List<GameObject> heroModels;

		/// <summary>
		/// Zero stars means a loss; any positive count means a victory.
		/// </summary>
		private int gainedStars;
		private float battleDuration;

		public void Init ()
		{
			// The model parents must exist before the loop below reads modelRoot.modelParents.
			CreateModelParents ();
			CreateTitleFrame ();
			InitRewardFrame ();
			List<HeroData> heroDatas = Service.Get<GameStaticData>().dungeonTeamDataManager.GetListMemberData();
			heroModels = new List<GameObject>();
			heroLvDisplayers = new HeroLvBarView[heroDatas.Count];
			GameObject heroLvInfoRoot = NGUITools.AddChild (gameObject, new GameObject("heroLvInfos"));
			// The loop runs over model parent slots, not heroes: with 5 slots and 3 heroes, slots
			// 3 and 4 are deactivated.
			for (int i = 0; i < modelRoot.modelParents.Length; i ++) {
				if(i < heroDatas.Count){
					// A copy of i, so each load callback captures its own slot index.
					int index = i;
					heroLvDisplayers[index] = NGUITools.AddChild(heroLvInfoRoot, Resources.Load<GameObject>("GUIPrefabs/Result/heroLvBar")).GetComponent<HeroLvBarView>();
					// Runs when the model finishes loading, possibly after Init has returned. The
					// bar then follows the model through a UIFollowTarget that uses the model
					// camera.
					AssetSuccessDelegate loadSuccessCallback = delegate(object characterObject, object userData) {
						LoadModel(characterObject, index);
						UIFollowTarget followTarget = heroLvDisplayers[index].gameObject.AddComponent<UIFollowTarget>();
						followTarget.target = heroModels[index].transform;
						followTarget.gameCamera = modelRoot.cam;
						// The start fraction is exp divided by the next-level threshold, so 150 of
						// 600 gives 0.25. A max-level hero shows a full bar.
						float exp = heroDatas[index].isMaxLevel() ? 1 : heroDatas[index].exp / (float)heroDatas[index].NextLevelExp();
						int lv = heroDatas[index].lv;
						float startExpPercent = exp;
						heroLvDisplayers[index].SetStartExp(lv, startExpPercent);
						// The level-up particles come from a child named levelup under this hero's
						// model parent.
						heroLvDisplayers[index].SetParticleEffect( modelRoot.modelParents[index].transform.FindChild("levelup").particleSystem);
					};
					UniversalAssetLoader.Instance.LoadGameObject(heroDatas[index], loadSuccessCallback, null);
				}else{
					modelRoot.modelParents[i].gameObject.SetActive(false);
				}
			}
		}
		
		public void SetResult(int star, float duration)
		{
			gainedStars = star;
			battleDuration = duration;
		}

		private void OnEnable ()
		{
			// Runs on each activation, so the tutorial checks use whatever SetResult stored before
			// Show activated the panel.
			CheckTutorial(gainedStars > 0);
		}

		public void Show ()
		{
			gameObject.SetActive (true);
			ShowResult (Service.Get<rot.main.datamanager.DungeonData>().CurrentDungeon);
			Utils.CheckAndLoadAllAtlasInObject(gameObject);
		}

		public void Hide ()
		{
			gameObject.SetActive (false);
			modelRoot.Hide();
		}

		public void ShowResult (DungeonInfo dInfo)
		{
			modelRoot.Show();
			if (gainedStars > 0) {
				ShowVictoryResult ();
			} else {
				ShowLoseResult ();
			}
			// SetStar also sets the title animation length, whose end dispatches the title-end
			// signal.
			titleFrame.SetStar (gainedStars);

			// Daily and tower modes build their own italic stage labels; every other mode uses the
			// map name plus the localized dungeon name.
			switch(Service.Get<GameModeData>().CurrentMode){
			case GameMode.DAILY:
				string nameMap = Service.Get<ConfigManager>().GetDungeonConfig().GetMap(dInfo.mapID).name;
				stageLabel.text = "[i]" + Localization.Get(nameMap) + " " + Localization.Get(dInfo.name) + "[-]";
				break;
			case GameMode.TOWER:
				DungeonData towerDungeonData = Service.Get<DungeonData>();
				string nameTower = Service.Get<ConfigManager>().GetDungeonConfig().GetMap(towerDungeonData.CurrentDungeon.mapID).name;
				stageLabel.text = "[i]" + Utils.GetTowerName(towerDungeonData.CurrentDungeon.mapID) + " " + Utils.GetFloorName(towerDungeonData.CurrentDungeon.id) + "[-]";
				break;
			default:
				stageLabel.text = Utils.GetMapName(dInfo.mapID) + " " + Localization.Get(dInfo.name);
				break;
			}
			SetTimeLabel ();
		}

		/// <summary>
		/// Reads each member's post-battle level from the collected hero data and animates its bar
		/// from the values seeded in Init. If a bar's load callback has not run yet, its start
		/// level and fraction are still zero.
		/// </summary>
		public void ShowExpAndLevel()
		{
			List<HeroData> heroDatas = Service.Get<GameStaticData>().dungeonTeamDataManager.GetListMemberData();
			for (int i = 0, count = heroDatas.Count; i < count; i ++) {
				int lv = 1;
				float exp = 0;
				HeroCollectData heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(heroDatas[i].collectID);
				lv = heroCollectData.lv;
				exp = heroCollectData.GetHeroData().isMaxLevel() ? 1 : heroCollectData.exp / (float)heroCollectData.GetHeroData().NextLevelExp();
				heroLvDisplayers[i].SetFinalExp(lv, exp);
			}
		}

		private void ShowVictoryResult ()
		{
			// On victory, Next shows when the next dungeon can be entered, and Previous shows
			// otherwise.
			bool hasNextDungeon = Service.Get<WorldMapData>().CanMoveNextDungeon(Service.Get<rot.main.datamanager.DungeonData>().CurrentDungeon.id);
			nextBtn.SetActive(hasNextDungeon);
			previousBtn.SetActive(!hasNextDungeon);
			victoryFrame.SetActive (true);
			losingFrame.SetActive (false);
			titleFrame.SetResult (true);
			modelRoot.WinEffect();
			victoryFrame.SetItems(Service.Get<TemporaryCollectedRewardData>().GetCollectedRewards());
			for (int i = 0; i < heroModels.Count; i ++) {
				StartCoroutine(PlayVictoryAnim(heroModels[i]));
			}

			// The voice clip comes from the first loaded model's effect data and plays after 0.5
			// s.
			AttackComboEffectData characterEffectData = heroModels[0].GetComponent<AttackComboEffectData> ();
			if (characterEffectData != null && !String.IsNullOrEmpty (characterEffectData.victoryVoicePath)) {
				StartCoroutine (playCharacterVoice (characterEffectData.victoryVoicePath));
			}
		}

		private void ShowLoseResult ()
		{
			nextBtn.SetActive(false);
			// On a loss Next is hidden, and Previous depends on whether the previous dungeon is
			// reachable.
			previousBtn.SetActive(Service.Get<WorldMapData>().CanMovePreviousDungeon(Service.Get<rot.main.datamanager.DungeonData>().CurrentDungeon.id));
			victoryFrame.SetActive (false);
			losingFrame.SetActive (true);

			titleFrame.SetResult (false);
			modelRoot.LoseEffect();
			losingFrame.SetItems(Service.Get<TemporaryCollectedRewardData>().GetCollectedRewards());
			for (int i = 0; i < heroModels.Count; i ++) {
				StartCoroutine(PlayLoseAnim(heroModels[i]));
			}

			Service.Get<GameStaticData>().isChallengeFailed = true;

			AttackComboEffectData characterEffectData = heroModels[0].GetComponent<AttackComboEffectData> ();
			if (characterEffectData != null && !String.IsNullOrEmpty (characterEffectData.defeatVoicePath)) {
				StartCoroutine (playCharacterVoice (characterEffectData.defeatVoicePath));
			}
		}

		private IEnumerator playCharacterVoice (string voicePath)
		{
			yield return new WaitForSeconds (0.5f);
			SoundManager.Get ().PlayGameSfx (SoundGroup.CHARACTER_VOICES, voicePath, false);
		}

		private void CreateTitleFrame ()
		{
			GameObject titleObj = NGUITools.AddChild (gameObject, Resources.Load<GameObject> ("GUIPrefabs/Result/TitleContainer"));
			titleFrame = titleObj.GetComponentInChildren<ResultTitleFrameView> ();
			titleFrame.Init ();
		}

		private void CreateModelParents ()
		{
			string modelParentsPath = "GUIPrefabs/Model_Root";
			// The model root is instantiated outside this panel's hierarchy and stays hidden until
			// ShowResult.
			GameObject objectInstance = Service.Get<RotAssetLoader>().Load<GameObject>(modelParentsPath); 
			modelRoot = (Instantiate (objectInstance) as GameObject).GetComponent<ResultModelParents> ();
			modelRoot.Hide ();
		}

		private void InitRewardFrame ()
		{
			victoryFrame.Init ();
			losingFrame.Init ();
			// Every FrameVictoryRewardView under this panel, including inactive ones, gets the
			// shared reward prefab.
			InitVictoryFrame ();
		}

		private void InitVictoryFrame ()
		{
			FrameVictoryRewardView[] rewardViews = gameObject.GetComponentsInChildren<FrameVictoryRewardView> (true);
			for (int i = 0; i < rewardViews.Length; i++) {
				rewardViews [i].Init (FrameCollectedRewardView.GetRewardPrefab ());
			}
		}

		private void LoadModel (object characterObject, int index)
		{
			// NGUITools.AddChild resets the local scale, so the prefab's scale is read first and
			// restored afterwards.
			Vector3 scale = (characterObject as GameObject).transform.localScale;
			GameObject characterInstance = NGUITools.AddChild (modelRoot.modelParents[index], characterObject as GameObject);
			characterInstance.transform.localScale = scale;
			// Turns off automatic playback, so the victory or stun clip started later decides what
			// plays.
			characterInstance.animation.playAutomatically = false;
			
			// A new copy of the result material takes the hero's own base texture, so the shared
			// material asset is left unchanged.
			Material newMaterial = new Material (Resources.Load ("Materials/Ingame/Character/Mat_hero_result") as Material);
			SkinnedMeshRenderer renderer = rot.utils.Tools.FindSkinnedMeshInAllChild (characterInstance.transform);
			newMaterial.SetTexture ("_basetexture", renderer.material.GetTexture ("_basetexture"));
			renderer.material = newMaterial;
			// Puts the mesh renderer on the same layer as the instance.
			renderer.gameObject.layer = characterInstance.layer;
			heroModels.Add(characterInstance);
		}

		private void SetTimeLabel ()
		{
			// Only the minutes and seconds components are used: 125.7 s gives 2 and 5, and 3725 s
			// also gives 2 and 5 because the hour goes to Hours.
			TimeSpan time = TimeSpan.FromSeconds (battleDuration);
			titleFrame.SetTimeLabel (string.Format (LocalizationText.PLAY_TIME, time.Minutes, time.Seconds));
		}

		private IEnumerator PlayVictoryAnim (GameObject go)
		{
			// Playback starts one frame later, and Idle is queued to follow Victory.
			yield return null;
			go.animation.Play("Victory");
			go.animation.PlayQueued("Idle");
		}

		private IEnumerator PlayLoseAnim (GameObject go)
		{
			yield return null;
			go.animation.Play("Stun");
		}

		private void CheckTutorial (bool win)
		{
			DungeonInfo dInfo = (Service.Get<rot.main.datamanager.DungeonData>().CurrentDungeon);
			// Only normal-mode dungeons trigger tutorials. On map 1-1 the key depends on the
			// result, map 1-2 fires only on a win, and the remaining trigger maps fire either way.
			if (dInfo.mode == DungeonMode.NORMAL) {
				if (dInfo.id == TutorialManager.MAP_1_1_TRIGGER) {							
					if (win) {
						Service.Get<TutorialManager> ().Dispatch (TutorialKey.TUT_SCENARIO_WIN_1_1);
					} else {
						Service.Get <TutorialManager>().Dispatch (TutorialKey.TUT_SCENARIO_LOSE_1_1);
					}
				}
				
				if (dInfo.id == TutorialManager.MAP_1_2_TRIGGER && win) {
					Service.Get<TutorialManager>().Dispatch(TutorialKey.TUT_SCENARIO_WIN_1_2);
				}
				
				if (dInfo.id == TutorialGroup5.MAP_TRIGGER) {
					Service.Get<TutorialManager>().Dispatch(TutorialKey.TUT_SCENARIO_END_1_3);
				}
				
				if (dInfo.id == TutorialGroup6.MAP_TRIGGER) {
					Service.Get<TutorialManager>().Dispatch(TutorialKey.TUT_SCENARIO_END_1_9);
				}
				
				if (dInfo.id == TutorialGroup7.MAP_TRIGGER) {
					Service.Get<TutorialManager>().Dispatch(TutorialKey.TUT_SCENARIO_END_2_1);
				}
			}
		}
	}
}
