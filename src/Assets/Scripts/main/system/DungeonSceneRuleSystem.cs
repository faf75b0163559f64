using System.Collections;
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;

namespace rot.main.systems
{
	// A scenario dungeon's rules: each scene's mobs (its waves) must fall; then the portal opens on the hero destination
	// (the map's trigger cells take the team to the next scene), and the last scene cleared wins the dungeon. The leader's
	// fall, or the dungeon's time running out, offers the revive (ReviveSelectionMediator revives or ends the battle).
	public class DungeonSceneRuleSystem : NormalSceneRuleSystem
	{
		public DungeonSceneRuleSystem() : base(true)
		{
			duration = Service.Get<DungeonData>().CurrentDungeon.time;
			CountScene();
			Service.Get<SignalManager>().onBattleReadySignal.AddListener(CountScene);
		}

		public override void UnloadContent()
		{
			base.UnloadContent();
			Service.Get<SignalManager>().onBattleReadySignal.RemoveListener(CountScene);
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

		private void CountScene()
		{
			numberOfEnemy = Service.Get<DungeonData>().GetMaxMobInScene();
		}

		// A fallen monster drops its gold (its config's goldDrop), gathered for the end request.
		protected override void OnEnemyDie(Entity e, bool isBoss)
		{
			base.OnEnemyDie(e, isBoss);
			Service.Get<SignalManager>().dropGoldSignal.Dispatch((int)e.GetComponent<CharacterMediatorComponent>().heroData.HeroBasicStats.goldDrop);
		}

		protected override void ActivatePortal()
		{
			DungeonData dungeonData = Service.Get<DungeonData>();
			if (dungeonData.CurrentScenes >= dungeonData.scenes.Length - 1)
			{
				RotCoroutiner.StartCoroutine(WinBattle());
				return;
			}
			MapData mapData = Artemis.System.EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			MapCellData destination = mapData.GetCell(mapData.heroDestination);
			destination.SetCellType(MapCellType.TRIGGER);
			destination.SetTrigger(CellTriggerType.DESTINATION, 0, 0);
		}

		protected override IEnumerator WinBattle()
		{
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End;
			Service.Get<SignalManager>().disableAISignal.Dispatch(true);
			if (Service.Get<GameStaticData>().isShowCam)
				Service.Get<SignalManager>().showCamVictoryLeaderSignal.Dispatch();
			Service.Get<SignalManager>().showVictoryCongratsPopupSignal.Dispatch();
			yield return new WaitForSeconds(3f);
			Service.Get<SignalManager>().finishDungeonBattleSignal.Dispatch(true);
		}

		protected override IEnumerator LoseBattle()
		{
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End;
			Service.Get<SignalManager>().pauseBattleSignal.Dispatch(true);
			Service.Get<SignalManager>().scaleGraySignal.Dispatch(true);
			yield return new WaitForSeconds(1f);
			Service.Get<SignalManager>().popupReviveSignal.Dispatch();
		}
	}
}
