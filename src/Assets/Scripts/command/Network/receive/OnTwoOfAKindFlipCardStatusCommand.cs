/*
 * Handles a failed card flip. The localized text for the status code is used as a format string,
 * and the additional data from the status is put into its placeholders before the error popup is
 * shown.
 */
namespace Assets.Scripts.command.Network.receive
{
    using global::drataTo.Utils.Core;
    using rot;
    using rot.main.datamanager;
    using rot.net;

    public class OnTwoOfAKindFlipCardStatusCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);

            string message = string.Format(Localization.Get(status.statusCode.ToString()), status.additionalData);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(message, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
        }
    }
}
