/*
 * Request for a daily boss revive: the session id is put into the inherited param, and then
 * base.GetParams() supplies the returned object.
 */
namespace rot.net.model.send
{
	public class SendDailyBossRevive : BaseReqModel
	{
		private string sessionId;

		public SendDailyBossRevive(string sessionId) : base(CmdId.DAILY_BOSS_REVIVE)
		{
			this.sessionId = sessionId;
		}

		public override Sfs2X.Entities.Data.ISFSObject GetParams()
		{
			param.PutUtfString("sessionId", sessionId);

			return base.GetParams();
		}
	}
}
