/*
 * Handles a failed monthly gem daily reward claim by only logging the API status; no popup is
 * shown.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using rot.main.view;

namespace rot.command.Network.receive
{
    public class OnClaimMonthlyGemDailyRewardStatusCommand : strange.extensions.command.impl.Command
    {
        [Inject] public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
        }
    }
}
