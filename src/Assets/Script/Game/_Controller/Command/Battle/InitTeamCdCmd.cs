using drataTo.Utils.Core;

namespace rot.command
{
	// The tutorial dungeon and the tower: the skills of the team in play start off cooldown.
	public class InitTeamCdCmd : InitCooldownCmd
	{
		public override void Execute()
		{
			InitCooldown(EntityGroup.ALLY, Service.Get<GameStaticData>().dungeonTeamDataManager.GetListMemberData());
		}
	}
}
