using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendPvpEnhanceFormation : BaseReqModel
	{
		private int formationConfigId;

		public SendPvpEnhanceFormation(int formationConfigId) : base(CmdId.PVP_ENHANCE_FORMATION)
		{
			this.formationConfigId = formationConfigId;
		}

		public override ISFSObject GetParams()
		{
			param.PutInt("formationConfigId", formationConfigId);
			return base.GetParams();
		}
	}
}
