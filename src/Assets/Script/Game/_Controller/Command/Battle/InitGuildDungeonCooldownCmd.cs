using drataTo.Utils.Core;

namespace rot.command
{
	// A guild boss battle: the skills of the guild boss team start off cooldown.
	public class InitGuildDungeonCooldownCmd : InitCooldownCmd
	{
		public override void Execute()
		{
			InitCooldown(EntityGroup.ALLY, Service.Get<GameStaticData>().dungeonTeamDataManager.GetListMemberData());
		}
	}
}
