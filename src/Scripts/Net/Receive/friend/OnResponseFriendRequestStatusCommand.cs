/*
 * Reports a failed friend request response by logging the status and showing an error popup with
 * the localized status-code text and an uppercase OK button.
 */
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.net;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnResponseFriendRequestStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
                new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE));
        }
    }
}
