/*
 * Handles a failed unfriend request by logging the status and showing a localized error popup,
 * keyed by the status code, with an upper-case OK button.
 */
namespace rot.command.Network.receive
{
    using drataTo.Utils.Core;
    using rot.main.datamanager;

    public class OnUnfriendStatusCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);

            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
        }
    }
}
