using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendTeamSelect : BaseReq
	{
		public int teamId;

		public SendTeamSelect(int teamId, string cmdId) : base(cmdId)
		{
			this.teamId = teamId;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutInt("teamId", teamId);
			return param;
		}
	}
}
