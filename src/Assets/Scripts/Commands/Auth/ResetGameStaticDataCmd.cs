using drataTo.Utils.Core;
using strange.extensions.command.impl;

// A login is complete: the session's one-time flags and screen state start over for the player now in.
public class ResetGameStaticDataCmd : Command
{
	public override void Execute()
	{
		GameStaticData data = Service.Get<GameStaticData>();
		data.isFirstTimeShowMainSinceLogin = true;
		data.HasShowEventPackagePopup = false;
		data.HasShowSpecialTreasurePopup = false;
		data.freeKeyClaim = -1;
		data.isChallengeFailed = false;
		data.IsUserQuitPvp = false;
		data.battleID = string.Empty;
		data.readUserDetailGoal = ReadUserDetailGoal.NONE;
		data.heroInfoTeamID = Purpose.SCENARIO_1;
		data.SetCurViewState(ViewState.NONE);
	}
}
