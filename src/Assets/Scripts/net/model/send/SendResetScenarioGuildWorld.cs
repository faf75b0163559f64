using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	// Resets a guild scenario world (its config id) so the guild fights its bosses again.
	public class SendResetScenarioGuildWorld : BaseReq
	{
		private int worldConfigId;

		public SendResetScenarioGuildWorld(int worldConfigId) : base(CmdId.RESET_SCENARIO_GUILD_WORLD.ToString())
		{
			this.worldConfigId = worldConfigId;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutInt("worldConfigId", worldConfigId);
			return param;
		}
	}
}
