using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	// A test message the server echoes back under the same command id.
	public class SendSyvotoTestData : BaseReq
	{
		public string message;

		public SendSyvotoTestData(CmdId cmdId, string message) : base(cmdId.ToString())
		{
			this.message = message;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutUtfString("message", message);
			return param;
		}
	}
}
