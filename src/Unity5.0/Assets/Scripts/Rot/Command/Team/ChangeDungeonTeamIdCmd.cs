using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// The scenario team the player goes to battle with: kept in the user's data, told to the server, and shown by the
// screens that watch the scenario teams.
public class ChangeDungeonTeamIdCmd : Command
{
	[Inject]
	public Purpose teamId { get; set; }

	[Inject]
	public SendTeamSelectSignal sendTeamSelectSignal { get; set; }

	public override void Execute()
	{
		UserData userData = Service.Get<UserData>();
		if (userData.dungeonTeamID == teamId)
		{
			return;
		}
		userData.dungeonTeamID = teamId;
		sendTeamSelectSignal.Dispatch(teamId);
		Service.Get<UserTeam>().NotifyObservers(UpdateType.CHANGE_SCENARIO_TEAM.GetHashCode());
	}
}
