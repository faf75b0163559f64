/*
 * Reports a failed gem fusion. After logging, the localized text for the status code serves as a
 * format string, with status.additionalData filling its placeholder, and it is shown with an
 * upper-case OK button.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
namespace rot.command.Network.receive
{
    public class OnFuseSocketGemStatusCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);

            string message = string.Format(Localization.Get(status.statusCode.ToString()), status.additionalData);

            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(message, LocalizationText.OK_UPCASE));
		}
	}
}
