using core.drataTo.Network;

namespace rot.net.model.send
{
	// Marks the new-season rank downgrade notice as read.
	public class SendReadNewSeasonRankDownGradeNotification : BaseReq
	{
		public SendReadNewSeasonRankDownGradeNotification() : base(CmdId.READ_NEW_SEASON_RANK_DOWN_GRADE_NOTIFICATION.ToString())
		{
		}
	}
}
