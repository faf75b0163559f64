/*
 * Reports a failed gift code redemption: logs the status, then passes only the localized
 * status-code text through the dedicated gift code error signal.
 */
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.net;
using rot.main.datamanager;
using rot.main.signals;

namespace rot.command.Network.receive
{
    public class OnRedeemGiftCodeStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }
        [Inject]
        public ShowGiftCodeErrorPopupSignal errorSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            errorSignal.Dispatch(Localization.Get(status.statusCode.ToString()));
        }
    }
}
