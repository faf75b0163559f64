/*
 * Request that ends a daily boss battle. Unlike the BaseReq requests, it passes the CmdId enum
 * itself to BaseReqModel. GetParams writes the session id, win flag, elapsed frames and gold into
 * the inherited param, and only then returns base.GetParams().
 */
namespace rot.net.model.send
{
	public class SendDailyBossEndBattle : BaseReqModel
	{
		private string sessionId;
		private bool win;
		private int elapsedFrames;
		private int gold;

		public SendDailyBossEndBattle(string sessionId, bool win, int elapsedFrames, int gold) : base(CmdId.DAILY_BOSS_END_BATTLE)
        {
			this.sessionId = sessionId;
			this.win = win;
            this.elapsedFrames = elapsedFrames;
            this.gold = gold;
        }

		public override Sfs2X.Entities.Data.ISFSObject GetParams()
		{
			param.PutUtfString("sessionId", sessionId);
			param.PutBool("win", win);
			param.PutInt("elapsedFrames", elapsedFrames);
			param.PutInt("gold", gold);

            return base.GetParams();
		}

		/// <summary>
		/// Returns the win flag given to the constructor, so a caller handling the reply can check
		/// the outcome it reported.
		/// </summary>
		public bool IsWin()
        {
			return win;
        }
	}
}
