using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendUsingMultipleRaidTicket : BaseReq
	{
		public int scenarioId;
		public int count;

		public SendUsingMultipleRaidTicket(string cmdId, int scenarioId, int count) : base(cmdId)
		{
			this.scenarioId = scenarioId;
			this.count = count;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutInt("scenarioId", scenarioId);
			param.PutInt("count", count);
			return param;
		}
	}
}
