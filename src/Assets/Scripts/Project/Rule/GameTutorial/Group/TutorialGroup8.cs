/*
 * Tutorial group that becomes eligible once scenario 217 has progress and is unlocked; its helpers
 * drive the world map through coroutines. Delay blocks input, moves to region 1 and loads its
 * dungeon data, then waits 0.2 seconds and refreshes anchors. It then unblocks input and fires
 * MOVE_TO_MAP_1. DelayMoveToEliteMode follows the same wait-refresh-unblock pattern before firing
 * CHANGE_SCENARIO_TO_ELITEMODE.
 */
using System;
using System.Collections;
using drataTo.Utils.Core;
using UnityEngine;

using rot.main.datamanager;
using rot.net.model;

public class TutorialGroup8 : ITutorialGroup
{
	public TutorialGroup8(String name) : base(name)
	{
	}

	public override bool Condition()
	{
		var wMap = Service.Get<WorldMapData>();

		var prog = wMap.GetScenarioProgress(217);

		// Unlike the groups keyed on MAP_TRIGGER, a progress entry alone is not enough; it must
		// also report IsUnlocked.
		return prog != null && prog.IsUnlocked();
	}

	private void SendComplete()
	{
		Service.Get<SignalManager>().sendTutorialUpdateProgress.Dispatch(TutorialTools.GetGroupId(GetType()));
	}

	private static void MoveMap()
	{
		RotCoroutiner.StartCoroutine(Delay());
	}

	private static IEnumerator Delay()
	{
		Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
		// One frame passes after the block popup is requested and before the map is moved.
		yield return null;
		Service.Get<SignalManager>().moveToWorldMapRegion.Dispatch(1);
		Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
		// The anchor refresh waits 0.2 seconds after the move and load signals. The tutorial key
		// is dispatched only after input is unblocked.
		yield return new WaitForSeconds(0.2f);
		Service.Get<SignalManager>().updateTutAnchorObjectSignal.Dispatch();
		yield return null;
		Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
		Service.Get<TutorialManager>().Dispatch(TutorialKey.MOVE_TO_MAP_1);

		DLog.Log("Move");
	}

	private static void EmptyDelegate(TutorialKey key, TutorialStage stage)
	{
	}

	private static void MoveToEliteMode(TutorialKey key, TutorialStage stage)
	{
		RotCoroutiner.StartCoroutine(DelayMoveToEliteMode());
	}

	private static IEnumerator DelayMoveToEliteMode()
	{
		Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
		yield return new WaitForSeconds(0.2f);
		Service.Get<SignalManager>().updateTutAnchorObjectSignal.Dispatch();
		yield return null;
		Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
		Service.Get<TutorialManager>().Dispatch(TutorialKey.CHANGE_SCENARIO_TO_ELITEMODE);
	}
}
