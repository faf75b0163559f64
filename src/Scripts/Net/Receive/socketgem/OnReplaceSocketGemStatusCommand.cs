/*
 * Reports a failed socket gem replacement. It logs the status and fills status.additionalData into
 * the placeholders of the localized status-code text. The result is shown in an error popup with
 * an uppercase OK button.
 */
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.net;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnReplaceSocketGemStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            string statusText = string.Format(Localization.Get(status.statusCode.ToString()), status.additionalData);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
                new ErrorPopupParameter(statusText, LocalizationText.OK_UPCASE));
        }
    }
}
