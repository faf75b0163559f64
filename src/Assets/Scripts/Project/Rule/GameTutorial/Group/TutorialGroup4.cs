/*
 * Equipment-preparation tutorial group keyed to MAP_TRIGGER 2, eligible once scenario 3 has
 * world-map progress. Its error check treats an equipment record for PREPARE_DATA_STEP as broken
 * when its collectId is absent from the equipment collection. CheckPrepareData,
 * FinishCheckPrepareData and SendComplete are stage callbacks for the prepare-data exchange and
 * the progress report.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.story;
using rot.net.model;

public class TutorialGroup4 : ITutorialGroup
{
	public static int MAP_TRIGGER = 2;
	public static int PREPARE_DATA_STEP = StoryLineManager.STEP_DUNGEON + MAP_TRIGGER;

	public TutorialGroup4(string name) : base(name)
	{
	}

	public override bool Condition()
	{
		var wMap = Service.Get<WorldMapData>();

		var prog = wMap.GetScenarioProgress(MAP_TRIGGER + 1);
		return prog != null;
	}

	private void CheckPrepareData(TutorialKey key, TutorialStage stage)
	{
		Service.Get<SignalManager>().showWaitingResponsePopupSignal.Dispatch(false, 0f);
		var tutData = Service.Get<UserData>().tutorialData;
		// Only the equipment record for this group's step is read; TUTORIAL_PREPARE_DATA is
		// dispatched only when it exists.
		var setData = tutData.GetReceivedStuff(PreparationDataType.Equipment, PREPARE_DATA_STEP);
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

	private void SendComplete()
	{
		Service.Get<SignalManager>().sendTutorialUpdateProgress.Dispatch(TutorialTools.GetGroupId(GetType()));
	}

	public override bool IsErrorData()
	{
		var tutData = Service.Get<UserData>().tutorialData;
		var setData = tutData.GetReceivedStuff(PreparationDataType.Equipment, PREPARE_DATA_STEP);

		if (setData != null)
		{
			// A present record decides the result outright, so base.IsErrorData is reached only
			// when no record exists.
			return Service.Get<UserCollectData>().GetEquipmentCollectData(setData.collectId) == null;
		}

		return base.IsErrorData();
	}
}
