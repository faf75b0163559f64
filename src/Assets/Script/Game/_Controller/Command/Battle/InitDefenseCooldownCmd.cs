using drataTo.Utils.Core;

namespace rot.command
{
	// Defense mode: the skills of the defending team start off cooldown.
	public class InitDefenseCooldownCmd : InitCooldownCmd
	{
		public override void Execute()
		{
			InitCooldown(EntityGroup.ALLY, Service.Get<GameStaticData>().dungeonTeamDataManager.GetListMemberData());
		}
	}
}
