using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendSecondVipDailyCheckIn : BaseReq
	{
		public SendSecondVipDailyCheckIn() : base(CmdId.SECOND_VIP_DAILY_CHECK_IN.ToString())
		{
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			return param;
		}
	}
}
