namespace rot.command
{
	// The guild boss battle's cameras: the start camera shows the guild boss (tag "b"), the victory camera is the boss's.
	public class SetupGuildDungeonCamCmd : SetupCamStartBattleCmd
	{
		protected override string GetStartTargetTag()
		{
			return "b";
		}

		protected override string GetVictoryCamPath()
		{
			return "Effect/Effect_Camera/Path/LeaderWinBossCam";
		}
	}
}
