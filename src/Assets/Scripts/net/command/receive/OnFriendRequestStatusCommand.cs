/*
 * Shows an error popup for a friend-request status reply, using the status code's name as the
 * localization key and an OK button.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnFriendRequestStatusCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK));
        }
    }
}
