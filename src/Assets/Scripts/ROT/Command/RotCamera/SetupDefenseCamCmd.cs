namespace rot.command.defense
{
	// Defense mode's cameras: the start camera shows the portal the team defends (tag "p") before it goes to the leader.
	public class SetupDefenseCamCmd : SetupCamStartBattleCmd
	{
		protected override string GetStartTargetTag()
		{
			return "p";
		}
	}
}
