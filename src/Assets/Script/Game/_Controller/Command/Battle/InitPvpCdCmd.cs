using drataTo.Utils.Core;

namespace rot.command
{
	// A team battle: the skills of both teams start off cooldown.
	public class InitPvpCdCmd : InitCooldownCmd
	{
		public override void Execute()
		{
			rot.main.parameter.StartPvPParameter start = Service.Get<GameStaticData>().startPvPParameter;
			InitCooldown(EntityGroup.ALLY, start.myTeamDataManager.GetListMemberData());
			InitCooldown(EntityGroup.ENEMY, start.enemyTeamDataManager.GetListMemberData());
		}
	}
}
