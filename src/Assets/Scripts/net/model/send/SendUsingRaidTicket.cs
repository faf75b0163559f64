using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendUsingRaidTicket : BaseReq
	{
		public int scenarioId;

		public SendUsingRaidTicket(string cmdId, int scenarioId) : base(cmdId)
		{
			this.scenarioId = scenarioId;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutInt("scenarioId", scenarioId);
			return param;
		}
	}
}
