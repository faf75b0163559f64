using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	// Starts a guild scenario battle against a boss (its config id) of a guild world (its config id).
	public class SendStartScenarioGuildBattle : BaseReq
	{
		private int worldConfigId;
		private int bossConfigId;

		public SendStartScenarioGuildBattle(int worldConfigId, int bossConfigId) : base(CmdId.START_SCENARIO_GUILD_BATTLE.ToString())
		{
			this.worldConfigId = worldConfigId;
			this.bossConfigId = bossConfigId;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutInt("worldConfigId", worldConfigId);
			param.PutInt("bossConfigId", bossConfigId);
			return param;
		}
	}
}
