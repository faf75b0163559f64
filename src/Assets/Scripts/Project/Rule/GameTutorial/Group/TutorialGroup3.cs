/*
 * Hero-preparation tutorial group. It becomes eligible once the world map reports progress for
 * scenario MAP_TRIGGER + 1. Its error check flags hero preparation records whose hero is missing
 * from the collection. The private methods are stage callbacks. CheckPreparedata fires
 * TUTORIAL_PREPARE_DATA through TutorialManager when a hero record exists for PREPARE_DATA_STEP.
 * FinishCheckPrepareData tells a cached waiting popup its response arrived. Complete hides an
 * active upgrade popup before advancing, and SendComplete reports the group id.
 */
using System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.story;
using rot.net.model;

public class TutorialGroup3 : ITutorialGroup
{
	public static int MAP_TRIGGER = 1;
	/// <summary>
	/// Example: with MAP_TRIGGER 1 this is StoryLineManager.STEP_DUNGEON + 1. Groups 4 and 5 build
	/// their steps the same way with 2 and 3.
	/// </summary>
	public static int PREPARE_DATA_STEP = StoryLineManager.STEP_DUNGEON + MAP_TRIGGER;

	public TutorialGroup3(String name) : base(name)
	{
	}

	public override bool Condition()
	{
		var wMap = Service.Get<WorldMapData>();

		// Looks up scenario 2 here; any non-null progress entry counts, without checking
		// IsUnlocked.
		var prog = wMap.GetScenarioProgress(MAP_TRIGGER + 1);
		return prog != null;
	}

	private void SendComplete()
	{
		Service.Get<SignalManager>().sendTutorialUpdateProgress.Dispatch(TutorialTools.GetGroupId(GetType()));
	}

	private void Complete(TutorialKey key, TutorialStage stage)
	{
		var gObj = Service.Get<GameStaticData>().GetCachePopup(typeof(UpgradeSuccessPopup));
		// The popup is hidden only when it is cached and active; NextStage runs either way.
		if (gObj != null && NGUITools.GetActive(gObj))
		{
			var popup = gObj.GetComponent<UpgradeSuccessPopup>();
			popup.Hide();
		}
		NextStage(key, stage);
	}

	private void CheckPreparedata(TutorialKey key, TutorialStage stage)
	{
		Service.Get<SignalManager>().showWaitingResponsePopupSignal.Dispatch(false, 0f);
		var tutData = Service.Get<UserData>().tutorialData;
		var setData = tutData.GetReceivedStuff(PreparationDataType.Hero, PREPARE_DATA_STEP);
		if (setData != null)
		{
			Service.Get<TutorialManager>().Dispatch(TutorialKey.TUTORIAL_PREPARE_DATA);
		}
	}

	private void FinishCheckPrepareData()
	{
		var wObj = Service.Get<GameStaticData>().GetCachePopup(typeof(WaitingResponsePopup));
		if (wObj != null)
		{
			wObj.GetComponent<WaitingResponsePopup>().OnReceiveResponse();
		}
	}

	public override bool IsErrorData()
	{
		var tutData = Service.Get<UserData>().tutorialData;
		// Step 1 is a fixed hero record, checked apart from PREPARE_DATA_STEP; a collectId missing
		// from the hero collection makes the data count as broken.
		var setData = tutData.GetReceivedStuff(PreparationDataType.Hero, 1);
		var setData2 = tutData.GetReceivedStuff(PreparationDataType.Hero, PREPARE_DATA_STEP);

		if (setData != null)
		{
			if (Service.Get<UserCollectData>().GetHeroCollectData(setData.collectId) == null)
			{
				return true;
			}
		}
		
		if (setData2 != null)
		{
			return Service.Get<UserCollectData>().GetHeroCollectData(setData2.collectId) == null;
		}

		// Reached when no step-group record exists and step 1 is absent or resolves to a hero.
		return base.IsErrorData();
	}
}
