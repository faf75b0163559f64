/*
 * Tutorial that leads from a finished dungeon scenario back to the main screen and into the tower.
 * The constructor builds pointer and dialog parameters and registers six stages in a fixed order,
 * each woken by a TutorialKey. The group becomes eligible once scenario 14 (MAP_TRIGGER + 1) has
 * world-map progress.
 */
using System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model;

public class TutorialGroup7 : ITutorialGroup
{
	public static int MAP_TRIGGER = 13;

	public TutorialGroup7(String name) : base(name)
	{
		// Each pointer gets its own highlight size, for example 70 by 62 for the home button and
		// 430 by 250 for the tower panel. SetClone is applied to all four pointers.
		var btnHome = new PointerTutParameter(TutAnchorObject.BTN_GOHOME_INDUNGEON).SetSize(70, 62).SetClone();
		var btnStage = new PointerTutParameter(TutAnchorObject.BTN_CAMPAIGN).SetSize(150, 59).SetClone();
		var towerStage = new PointerTutParameter(TutAnchorObject.BATTLE_MENU_TOWER).SetSize(430, 250).SetClone();
		var btnTowerStart = new PointerTutParameter(TutAnchorObject.BTN_TOWER_START).SetSize(120, 120).SetClone();
		var dgt1 = new DialogTutParameter(7, 2, 0, TutorialNpc.ASHE, TutDisableWhenComplete.DISABLE, string.Empty);
		var dgt2 = new DialogTutParameter(7, 2, 1, TutorialNpc.ASHE, TutDisableWhenComplete.ENABLE, string.Empty);

		// Order matters. The three ONSHOW_MAIN stages share one key, so the two dialogs and the
		// campaign pointer are told apart only by their position in the list.
		AddStage(new TutorialStage(TutorialKey.TUT_SCENARIO_END_2_1, btnHome, false, null, EmptyDelegate, TutDisableWhenComplete.DISABLE));
		AddStage(new TutorialStage(TutorialKey.ONSHOW_MAIN, dgt1, false, null, NextStageDelegate, TutDisableWhenComplete.DISABLE));
		AddStage(new TutorialStage(TutorialKey.ONSHOW_MAIN, dgt2, false, null, NextStageDelegate, TutDisableWhenComplete.ENABLE));
		AddStage(new TutorialStage(TutorialKey.ONSHOW_MAIN, btnStage, false, null, EmptyDelegate, TutDisableWhenComplete.ENABLE));
		// SendComplete is attached to this stage, the fifth of six, rather than to the final
		// tower-start pointer.
		AddStage(new TutorialStage(TutorialKey.SHOW_CAMPAIGN_POPUP, towerStage, false, SendComplete, EmptyDelegate, TutDisableWhenComplete.DISABLE));
		AddStage(new TutorialStage(TutorialKey.TOWER_OF_DEVIL_POPUP, btnTowerStart, true, null, EmptyDelegate, TutDisableWhenComplete.ENABLE));
	}

	public override bool Condition()
	{
		var wMap = Service.Get<WorldMapData>();

		var prog = wMap.GetScenarioProgress(MAP_TRIGGER + 1);
		return prog != null;
	}

	private void SendComplete()
	{
		Service.Get<SignalManager>().sendTutorialUpdateProgress.Dispatch(TutorialTools.GetGroupId(GetType()));
	}
}
