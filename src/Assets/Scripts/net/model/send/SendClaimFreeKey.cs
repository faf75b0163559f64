/*
 * Request for CLAIM_FREE_KEY with no fields of its own; GetParams only passes through the base
 * parameters.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
	public class SendClaimFreeKey : BaseReq
	{
		public SendClaimFreeKey() : base(CmdId.CLAIM_FREE_KEY.ToString())
		{
		}

		public override Sfs2X.Entities.Data.ISFSObject GetParams()
		{
			return base.GetParams();
		}
	}
}
