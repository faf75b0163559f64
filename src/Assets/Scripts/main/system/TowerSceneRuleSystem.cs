/*
 * Applies the tower-mode rules on top of the normal scene rules: an optional countdown that ends
 * in defeat, a timed bonus added to it during wave changes, and start and end story dialogs. The
 * tower number is the dungeon's map id divided by 1000 and the floor is the dungeon id minus the
 * map id, and these two values choose the music and whether the floor is the final one. Process
 * switches on the shared game state: Processing runs the countdown and the final-boss setup, and
 * ChangeWave hands out the bonus time. Win and loss coroutines set the state to End, turn off
 * leader and member AI, and report the result.
 */
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;
using Artemis;
using Artemis.Attributes;
using rot.main.ai;
using rot.main.story;
using Artemis.System;

namespace rot.main.systems {
	[RequireUpdate]
	public class TowerSceneRuleSystem : NormalSceneRuleSystem {
		private const float CHANGE_WAVE_DURATION = 1.0f;
		/// <summary>
		/// A dungeon time of zero turns the timer off, which means no countdown, no timeout defeat
		/// and no wave bonus.
		/// </summary>
		private bool hasTimer = true;
		/// <summary>
		/// Bonus seconds still to be added during the current wave change.
		/// </summary>
		private float bonusDuration;
		/// <summary>
		/// Remaining time plus bonus, taken as a snapshot when UpdateWaveData runs; the wave change
		/// finishes by setting duration to exactly this value.
		/// </summary>
		private float preCalDuration;
		/// <summary>
		/// Scale factor that spreads the whole bonus over CHANGE_WAVE_DURATION seconds.
		/// </summary>
		private float deltaFactor;
		/// <summary>
		/// True when no boss setup is needed (non-final floors) or once the entity tagged "b" has
		/// been announced.
		/// </summary>
		private bool finalBossSetupDone = false;
		private bool startStory = false;

		public TowerSceneRuleSystem() : base(true) {
			UpdateWaveData();
			int totalTime = Service.Get<DungeonData>().CurrentDungeon.time;
			if (totalTime == 0) {
				hasTimer = false;
			}

			// duration is set here, after UpdateWaveData has run, and bonusDuration is then
			// zeroed, so a wave change grants bonus time only after UpdateWaveData is called
			// again.
			duration = totalTime;
			bonusDuration = 0;
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			// Example: map id 2000 and dungeon id 2005 give tower 2 and floor 5.
			int towerid = dungeon.mapID / 1000;
			int floor = dungeon.id - dungeon.mapID;
			if(!Service.Get<TowerOfDevilsManager>().IsFinalFloor(towerid, floor)){
				MusicScene musicScene = towerid==2?MusicScene.Tower_2:MusicScene.Tower;
				SoundManager.Get().playMusic(ScriptableObjectData.soundConfig.GetMusicPath(musicScene));
				DLog.Log("play: " + musicScene);
				// Non-final floors need no boss setup, so the flag is set straight away.
				finalBossSetupDone = true;
			} else {
				MusicScene bossMusic = towerid==2?MusicScene.TowerBoss_2:MusicScene.TowerBoss;
				UISfx ambience = Utils.GetTowerAmbience(towerid);
				SoundManager.Get().PlaySfx(ambience, true, false);
				SoundManager.Get().playMusic(bossMusic);
			}
			RotCoroutiner.StartCoroutine(Delay());
		}

		/// <summary>
		/// Holds back the start story until the scene is in the Processing state; on a final floor
		/// it also waits 0.1 seconds and then until NewMonsterAISystem is enabled.
		/// </summary>
		private IEnumerator Delay() {
			while (Service.Get<GameStaticData>().gameCurState != GameSceneState.Processing) {
				yield return null;
			}
			if (IsFinalFloor()) {
				yield return new WaitForSeconds(0.1f);
				while (!entityWorld.SystemManager.GetSystem<NewMonsterAISystem>().IsEnabled) {
					yield return null;
				}
			}
			DungeonInfo dungeonInfo = Service.Get<DungeonData>().CurrentDungeon;
			Service.Get<StoryLineManager>().DispatchTowerStory(dungeonInfo.id, DialogTrigger.START);
		}

		private bool IsFinalFloor() {
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			int towerid = dungeon.mapID / 1000;
			int floor = dungeon.id - dungeon.mapID;
			return Service.Get<TowerOfDevilsManager>().IsFinalFloor(towerid, floor);
		}

		public override void Process(float deltaTime) {
			// The base rules run first, and only after them the tower-specific work for the
			// current state.
			base.Process(deltaTime);
			switch (Service.Get<GameStaticData>().gameCurState) {
				case GameSceneState.Processing:
					ProcessTower(deltaTime);
					break;
				case GameSceneState.ChangeWave:
					ProcessChangeWave(deltaTime);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Reloads the enemy limit and this map's bonus time, then derives the snapshot and the
		/// rate. For example, 60 seconds left with a bonus of 10 gives preCalDuration 70 and
		/// deltaFactor 10.
		/// </summary>
		public void UpdateWaveData() {
			DungeonData dungeonData = Service.Get<DungeonData>();
			numberOfEnemy = dungeonData.GetMaxMobInScene();
			bonusDuration = Service.Get<ConfigManager>().GetDungeonConfig().GetMap( dungeonData.CurrentDungeon.mapID ).bonusTime;
			preCalDuration = duration + bonusDuration;
			deltaFactor = bonusDuration / CHANGE_WAVE_DURATION;
		}

		public bool HasTimer() {
			return hasTimer;
		}

		public override bool IsChangeWaveEnableInput() {
			return true;
		}

		/// <summary>
		/// Stops party AI and switches to ChangeWave, which hands control to ProcessChangeWave,
		/// before the next-wave signal is sent.
		/// </summary>
		protected override void ActivatePortal() {
			DisableAISystem(true);
			Service.Get<GameStaticData>().gameCurState = GameSceneState.ChangeWave;
			Service.Get<SignalManager>().gotoNextTowerWaveSignal.Dispatch();
		}

		protected override void OnEnemyDie(Entity e, bool isBoss) {
			base.OnEnemyDie(e, isBoss);
			// A boss that dies on the final floor also plays the final-boss death effect at its
			// world position.
			if (isBoss && IsFinalFloor()) {
				TransformComponent transform = e.GetComponent<TransformComponent>();
				Service.Get<SignalManager>().playDeadEffectForFinalBossSignal.Dispatch(transform.absolutePosWorldView);
			}
		}
		/// <summary>
		/// Records the elapsed frames before the 3-second wait and only sends the tower result when
		/// a battle id exists. The delay before the story is longer when the leader plays the
		/// victory camera.
		/// </summary>
		protected override IEnumerator WinBattle ()
		{
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End;
			DisableAISystem(true);
			DungeonInfo dungeonInfo = Service.Get<DungeonData>().CurrentDungeon;
			bool hasStory = Service.Get<StoryLineManager>().HasStoryWithTower(dungeonInfo.id);
			float delayShowPopup = 0.05f;
			if(Service.Get<GameStaticData>().isShowCam){
				Service.Get<SignalManager>().showCamVictoryLeaderSignal.Dispatch();//Play Victory anim for leader
				delayShowPopup = 0.5f;
			}
			if(hasStory){
				yield return new WaitForSeconds(delayShowPopup);
				Service.Get<StoryLineManager>().DispatchTowerStory(dungeonInfo.id, DialogTrigger.END);
				yield return null;
			}
			Service.Get<SignalManager>().showVictoryCongratsPopupSignal.Dispatch();//Show Victory Congrats
			int elapsedFrames = GetElapsedFrames(false);
			yield return new WaitForSeconds(3.0f);
			if (!string.IsNullOrEmpty(Service.Get<GameStaticData>().battleID)) {
				Service.Get<SignalManager>().finishTowerBattleSignal.Dispatch(new SendTowerEnd(true, Service.Get<GameStaticData>().battleID, elapsedFrames));
			}
		}

		/// <summary>
		/// Sets the End state first, so ProcessTower stops running and a timeout cannot start this
		/// coroutine a second time; it then pauses, grays the screen and sends a failed result
		/// after about 4 seconds.
		/// </summary>
		protected override IEnumerator LoseBattle() {
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End;
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(true);
			Service.Get<SignalManager>().scaleGraySignal.Dispatch(true);
			DisableAISystem(true);
			
			int elapsedFrames = GetElapsedFrames(false);
			yield return new WaitForSeconds(1);
			Service.Get<SignalManager>().playVictoryAnimForTeamSignal.Dispatch( "e" );
			yield return new WaitForSeconds(3f);
			if (!string.IsNullOrEmpty(Service.Get<GameStaticData>().battleID)) {
				Service.Get<SignalManager>().finishTowerBattleSignal.Dispatch(new SendTowerEnd(false, Service.Get<GameStaticData>().battleID, elapsedFrames));
			}
		}
		
		private void ProcessTower(float deltaTime) {
			if (hasTimer) {
				duration -= deltaTime;
				// Once time runs out the state becomes End inside LoseBattle, so this branch is
				// reached only once.
				if (duration <= 0) {
					RotCoroutiner.StartCoroutine (LoseBattle());
				}
			}

			if (!finalBossSetupDone) {
				SetupFinalBoss();
			}
		}

		private void ProcessChangeWave(float deltaTime) {
			if (hasTimer) {
				// Each frame's delta is multiplied by deltaFactor, so the bonus moves across in
				// about one second. With a bonus of 10, a frame of 0.02 adds 0.2 to duration and
				// takes 0.2 off the bonus.
				if (bonusDuration > 0) {
					deltaTime *= deltaFactor;
					duration += deltaTime;
					bonusDuration -= deltaTime;
					if (bonusDuration <= 0) {
						// The exact snapshot replaces the sum of the scaled steps, whose last step
						// may overshoot, and play resumes with AI enabled again.
						duration = preCalDuration;
						bonusDuration = 0;
						Service.Get<GameStaticData>().gameCurState = GameSceneState.Processing;
						DisableAISystem(false);
					}
				}
			}
		}

		/// <summary>
		/// Passing true disables both the leader AI and the member AI; passing false enables them.
		/// </summary>
		private void DisableAISystem(bool value) {
			((LeaderAISystem)entityWorld.SystemManager.GetSystem<LeaderAISystem>()).IsEnabled = !value;
			((MemberAISystem)entityWorld.SystemManager.GetSystem<MemberAISystem>()).IsEnabled = !value;
		}

		private int GetBossCurrentHP() {
			Entity e = entityWorld.TagManager.GetEntity("b");
			if (e == null) {
				return 0;
			}

			HealthComponent health = e.GetComponent<HealthComponent>();
			if (health != null) {
				return (int)health.CurHealth;
			}
			return 0;
		}

		/// <summary>
		/// Retried every Processing frame until an entity tagged "b" exists, after which its id is
		/// announced once.
		/// </summary>
		private void SetupFinalBoss() {
			Entity e = entityWorld.TagManager.GetEntity("b");
			if (e == null) {
				return;
			}
			Service.Get<SignalManager>().addBossIDSignal.Dispatch(e.Id);
			finalBossSetupDone = true;
		}

		private void ProcesStory(){
			Entity e = entityWorld.TagManager.GetEntity("b");
			if (e != null && !startStory && Tools.IsEntityInViewPort(e)) {
				DungeonInfo dungeonInfo = Service.Get<DungeonData>().CurrentDungeon;
				Service.Get<StoryLineManager>().DispatchTowerStory(dungeonInfo.id, DialogTrigger.START);
				startStory = true;
			}
		}
	}
}
