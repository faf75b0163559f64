/*
 * Reports a failed tower end: it logs the status and shows a popup with the localized status-code
 * text and an OK button.
 */
using drataTo.Utils;
using rot.main.datamanager;
using strange.extensions.command.impl;

public class OnTowerEndStatusCommand : Command
{
    public override void Execute()
    {
        GameLog.NetworkApiStatusLog(this.status);
        Core.Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(this.status.statusCode.ToString()), LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
    }

    [Inject]
    public RecNotifyApiStatus status { get; set; }
}
