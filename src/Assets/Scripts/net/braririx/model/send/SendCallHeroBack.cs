/*
 * Request for the CALL_HERO_BACK command; GetParams adds the stored paperId string to the base
 * parameters.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
	public class SendCallHeroBack : BaseReq
	{
		private string paperId;
	   
		public SendCallHeroBack(string paperId) : base(CmdId.CALL_HERO_BACK.ToString())
		{
			this.paperId = paperId;
		}
	   
       public override Sfs2X.Entities.Data.ISFSObject GetParams()
        {
			var param = base.GetParams();
			param.PutUtfString("paperId", paperId);

			return param;
        }
	}
}
