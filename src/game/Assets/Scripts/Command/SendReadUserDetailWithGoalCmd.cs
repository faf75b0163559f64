using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// Reads another player's data from the server; OnReadUserDetailInfoCommand then does what the goal says
// (show the player's arena info, or visit).
public class SendReadUserDetailWithGoalCmd : Command
{
	[Inject]
	public string userId { get; set; }

	[Inject]
	public ReadUserDetailGoal goal { get; set; }

	public override void Execute()
	{
		Service.Get<GameStaticData>().readUserDetailGoal = goal;
		Service.Get<SignalManager>().sendReadUserDetailInfoSignal.Dispatch(userId);
	}
}
