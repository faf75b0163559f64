using drataTo.Utils.Core;

namespace rot.command
{
	// A dungeon battle: the skills of the player's dungeon team start off cooldown.
	public class InitDungeonCdCmd : InitCooldownCmd
	{
		public override void Execute()
		{
			InitCooldown(EntityGroup.ALLY, Service.Get<GameStaticData>().dungeonTeamDataManager.GetListMemberData());
		}
	}
}
