using strange.extensions.command.impl;

// A tab of the team view was picked: the team view shows that team.
public class ChangeTeamTabCmd : Command
{
	[Inject]
	public Purpose purpose { get; set; }

	[Inject]
	public rot.main.signals.OnChangeTeamTabSignal onChangeTeamTabSignal { get; set; }

	public override void Execute()
	{
		onChangeTeamTabSignal.Dispatch(purpose);
	}
}
