using System.Collections;
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.systems
{
	// The daily boss's rules: the boss must fall before the dungeon's time runs out. A win ends the battle, so does the
	// time running out; the leader's fall offers the revive (ReviveSelectionMediator revives or ends the battle).
	public class DailyBossSceneRuleSystem : NormalSceneRuleSystem
	{
		public DailyBossSceneRuleSystem() : base(true)
		{
			duration = Service.Get<DungeonData>().CurrentDungeon.time;
		}

		public override void Process(float deltaTime)
		{
			base.Process(deltaTime);
			if (Service.Get<GameStaticData>().gameCurState == GameSceneState.Processing && duration > 0)
			{
				duration -= deltaTime;
				if (duration <= 0)
				{
					// no revive brings the time back (it brings back a fallen leader): the battle is lost
					Service.Get<GameStaticData>().gameCurState = GameSceneState.End;
					Service.Get<SignalManager>().finishDailyBattleSignal.Dispatch(false);
				}
			}
		}

		protected override IEnumerator WinBattle()
		{
			Service.Get<GameStaticData>().gameCurState = GameSceneState.End;
			if (Service.Get<GameStaticData>().isShowCam)
				Service.Get<SignalManager>().showCamVictoryLeaderSignal.Dispatch();
			Service.Get<SignalManager>().showVictoryCongratsPopupSignal.Dispatch();
			yield return new WaitForSeconds(3f);
			Service.Get<SignalManager>().finishDailyBattleSignal.Dispatch(true);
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
