/*
 * Equipment-preparation tutorial group for MAP_TRIGGER 3, eligible once scenario 4 has world-map
 * progress. CheckPrepareData and FinishCheckPrepareData follow group 4's exchange but read this
 * group's own step, and SendComplete reports the group id. IsErrorData also checks group 4's
 * equipment record, so equipment handed out in that group is validated here as well.
 */
using System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.story;
using rot.net.model;

public class TutorialGroup5 : ITutorialGroup
{
    public static int MAP_TRIGGER = 3;
    public static int PREPARE_DATA_STEP = StoryLineManager.STEP_DUNGEON + MAP_TRIGGER;

    public TutorialGroup5(String name) : base(name)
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
        // Group 4's step is read through TutorialGroup4.PREPARE_DATA_STEP, so both steps stay tied
        // to the same STEP_DUNGEON base.
        var setData = tutData.GetReceivedStuff(PreparationDataType.Equipment, TutorialGroup4.PREPARE_DATA_STEP);
        var setData2 = tutData.GetReceivedStuff(PreparationDataType.Equipment, PREPARE_DATA_STEP);

        // This group's own record is checked first and decides alone when present; group 4's
        // record matters only when this one is absent.
        if (setData2 != null)
        {
            return Service.Get<UserCollectData>().GetEquipmentCollectData(setData2.collectId) == null;
        }

        if (setData != null)
        {
            var c = Service.Get<UserCollectData>().GetEquipmentCollectData(setData.collectId);
            // For group 4's record, both the equipment and the hero returned by GetCurrentHeroUse
            // must exist in the collections; either one missing counts as error data.
            return c == null || Service.Get<UserCollectData>().GetHeroCollectData(c.GetCurrentHeroUse()) == null;
        }

        return base.IsErrorData();
    }
}
