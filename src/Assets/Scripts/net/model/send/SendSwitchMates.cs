using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendSwitchMates : BaseReq
	{
		public SendSwitchMates(string cmdId) : base(cmdId)
		{
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			return param;
		}
	}
}
