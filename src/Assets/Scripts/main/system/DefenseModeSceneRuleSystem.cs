using System.Collections;
using Artemis;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.main.defense;
using UnityEngine;

namespace rot.main.systems
{
	// Defense mode's rules: each scene of the dungeon is a wave; clearing a wave brings the next (GotoNextDefenseWaveSignal),
	// clearing the last wins. The fall of the leader or of the portal (tag "p"), or the end of the time, loses.
	// Each wave's fight brings its chests (the start answer's), and those of the wave before leave unless broken.
	public class DefenseModeSceneRuleSystem : NormalSceneRuleSystem
	{
		public DefenseModeSceneRuleSystem() : base(true)
		{
			duration = Service.Get<DungeonData>().CurrentDungeon.time;
			UpdateWaveData();
		}

		public void UpdateWaveData()
		{
			numberOfEnemy = Service.Get<DungeonData>().GetMaxMobInScene();
		}

		public int GetClearedWave()
		{
			return Service.Get<DungeonData>().CurrentScenes;
		}

		protected override void ProcessStart(float deltaTime)
		{
			base.ProcessStart(deltaTime);
			if (Service.Get<GameStaticData>().gameCurState == GameSceneState.Processing)
				ChangeChests();
		}

		private void ChangeChests()
		{
			ChestData chests = Service.Get<DefenseModeDataManager>().Chests;
			int wave = Service.Get<DungeonData>().CurrentScenes + 1;
			SignalManager signals = Service.Get<SignalManager>();
			for (int i = 0; chests != null && chests.waves != null && i < chests.waves.Length; i++)
			{
				if (chests.waves[i] == wave - 1 && System.Array.IndexOf(Service.Get<TemporaryCollectedRewardData>().GetChests(), chests.ids[i]) < 0)
				{
					signals.removeChestSignal.Dispatch(chests.ids[i]);
					signals.showMysticChestSignal.Dispatch(false);
				}
				else if (chests.waves[i] == wave)
				{
					signals.spawnDestructibleChestSignal.Dispatch(chests.ids[i], chests.items[i]);
					signals.showMysticChestSignal.Dispatch(true);
				}
			}
		}

		public override void Process(float deltaTime)
		{
			base.Process(deltaTime);
			if (Service.Get<GameStaticData>().gameCurState == GameSceneState.Processing && duration > 0)
			{
				duration -= deltaTime;
				if (duration <= 0)
					RotCoroutiner.StartCoroutine(LoseBattle());
			}
		}

		protected override void OnEntityDie(Entity e)
		{
			if (Service.Get<GameStaticData>().gameCurState == GameSceneState.Processing && e.Tag == "p")
			{
				RotCoroutiner.StartCoroutine(LoseBattle());
				return;
			}
			base.OnEntityDie(e);
		}

		// each monster killed goes to the server (its id and level; the answer gives its drops and the defense points),
		// and with the battle's end
		protected override void OnEnemyDie(Entity e, bool isBoss)
		{
			base.OnEnemyDie(e, isBoss);
			if (e.HasComponent<CharacterMediatorComponent>() && e.GetComponent<CharacterMediatorComponent>().heroData != null)
			{
				HeroData monster = e.GetComponent<CharacterMediatorComponent>().heroData;
				Service.Get<TemporaryCollectedRewardData>().AddDeadMonster(monster.heroID, monster.lv);
				Service.Get<SignalManager>().sendDefenseModeKillMonsterSignal.Dispatch(new rot.net.model.send.SendDefenseModeKillMonster(Service.Get<GameStaticData>().battleID, monster.heroID, monster.lv));
			}
		}

		protected override void ActivatePortal()
		{
			DungeonData dungeonData = Service.Get<DungeonData>();
			if (dungeonData.CurrentScenes < dungeonData.scenes.Length - 1)
			{
				Service.Get<GameStaticData>().gameCurState = GameSceneState.ChangeWave;
				Service.Get<SignalManager>().disableAISignal.Dispatch(true);
				Service.Get<SignalManager>().gotoNextDefenseWaveSignal.Dispatch();
			}
			else
			{
				RotCoroutiner.StartCoroutine(WinBattle());
			}
		}

		protected override IEnumerator WinBattle()
		{
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End;
			Service.Get<SignalManager>().disableAISignal.Dispatch(true);
			if (Service.Get<GameStaticData>().isShowCam)
				Service.Get<SignalManager>().showCamVictoryLeaderSignal.Dispatch();
			Service.Get<SignalManager>().showVictoryCongratsPopupSignal.Dispatch();
			yield return new WaitForSeconds(3f);
			Service.Get<SignalManager>().finishDefenseBattleSignal.Dispatch(true);
		}

		protected override IEnumerator LoseBattle()
		{
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End;
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(true);
			Service.Get<SignalManager>().scaleGraySignal.Dispatch(true);
			yield return new WaitForSeconds(1f);
			Service.Get<SignalManager>().playVictoryAnimForTeamSignal.Dispatch("e");
			yield return new WaitForSeconds(3f);
			Service.Get<SignalManager>().finishDefenseBattleSignal.Dispatch(false);
		}
	}
}
