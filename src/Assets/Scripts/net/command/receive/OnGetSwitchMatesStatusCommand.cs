/*
 * Reports a failed switch-mate fetch. It logs the status, formats the localized status text with
 * additionalData and shows it with an upper-case OK button.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;

public class OnGetSwitchMatesStatusCommand: strange.extensions.command.impl.Command
{
    [Inject]
    public RecNotifyApiStatus status { get; set; }

    public override void Execute ()
    {
        GameLog.NetworkApiStatusLog(status);
        string error = string.Format(Localization.Get(status.statusCode.ToString()), status.additionalData);
        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(error, LocalizationText.OK_UPCASE));
    }
}
