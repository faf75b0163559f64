/*
 * Reports a failed guild boss start. It logs the status, fills the localized status-code text's
 * format placeholders with the status's additional data, and shows the result in an error popup
 * with an OK button.
 */
namespace rot.command.Network.receive
{
    using drataTo.Utils;
    using rot.main.datamanager;
    using strange.extensions.command.impl;

    public class OnStartScenarioGuildBattleStatusCommand : Command
    {
        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(this.status);
            string msg = string.Format(Localization.Get(this.status.statusCode.ToString()), this.status.additionalData);
            Core.Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(msg, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
        }

        [Inject]
        public RecNotifyApiStatus status { get; set; }
    }
}
