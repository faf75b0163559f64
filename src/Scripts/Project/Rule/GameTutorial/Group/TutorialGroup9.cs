/*
 * Arena tutorial. The constructor registers five stages: a dialog on the main screen, a pointer at
 * the battle button, a pointer at the arena button in the battle menu, and two arena dialogs. The
 * group becomes eligible when the user's level reaches secondArenaUnlockLevel from the constant
 * config.
 */
using System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model;

public class TutorialGroup9 : ITutorialGroup
{
    public TutorialGroup9(String name) : base(name)
    {
        var dgt1 = new DialogTutParameter(9, 1, 0, TutorialNpc.ASHE, TutDisableWhenComplete.ENABLE, string.Empty);
        var btn = new PointerTutParameter(TutAnchorObject.BTN_BATTLE).SetClone();
        var btnArena = new PointerTutParameter(TutAnchorObject.BTN_BATTLE_ARENA).SetClone();
        var dgt2 = new DialogTutParameter(9, 4, 0, TutorialNpc.ASHE, TutDisableWhenComplete.DISABLE, string.Empty);
        var dgt3 = new DialogTutParameter(9, 5, 0, TutorialNpc.ASHE, TutDisableWhenComplete.ENABLE, string.Empty);

        // The first two stages share ONSHOW_MAIN and the last two share ARENA_POPUP, so list order
        // decides which runs first. Dialog stages advance with NextStageDelegate, while pointer
        // stages use EmptyDelegate.
        AddStage(new TutorialStage(TutorialKey.ONSHOW_MAIN, dgt1, true, null, NextStageDelegate, TutDisableWhenComplete.DISABLE));
        AddStage(new TutorialStage(TutorialKey.ONSHOW_MAIN, btn, true, null, EmptyDelegate, TutDisableWhenComplete.DISABLE));
        AddStage(new TutorialStage(TutorialKey.BATTLE_MENU, btnArena, true, null, EmptyDelegate, TutDisableWhenComplete.DISABLE));
        AddStage(new TutorialStage(TutorialKey.ARENA_POPUP, dgt2, true, null, NextStageDelegate, TutDisableWhenComplete.DISABLE));
        AddStage(new TutorialStage(TutorialKey.ARENA_POPUP, dgt3, true, SendComplete, EmptyDelegate, TutDisableWhenComplete.ENABLE));
    }

    public override bool Condition()
    {
        // Uses >=, so reaching exactly the configured level is enough.
        return Service.Get<UserData>().GetLevel() >= Service.Get<ConfigManager>().GetConstantConfig().secondArenaUnlockLevel;
    }

    private void SendComplete()
    {
        Service.Get<SignalManager>().sendTutorialUpdateProgress.Dispatch(TutorialTools.GetGroupId(GetType()));
    }
}
