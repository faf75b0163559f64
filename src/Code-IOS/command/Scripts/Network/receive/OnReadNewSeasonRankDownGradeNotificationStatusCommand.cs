/*
 * Logs the status of a failed request to mark the season rank downgrade notice as read; nothing
 * else changes.
 */
using drataTo.Utils.Core.Context;

namespace rot.command.Network.receive
{
    public class OnReadNewSeasonRankDownGradeNotificationStatusCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public RecNotifyApiStatus status { get; set; }

        public OnReadNewSeasonRankDownGradeNotificationStatusCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkApiStatusLog (status);
        }
    }
}
