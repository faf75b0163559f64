/*
 * Shows an error popup when starting an elite scenario fails, with the message localized from the
 * status code's name. UNUSABLE_MATE gets a RETRY button whose callback returns immediately. Every
 * other code gets an OK button with no callback.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;
using UtilsLib.Logic;

public class OnScenarioEliteStartStatusCmd : Command
{
    [Inject]
    public RecNotifyApiStatus status { get; set; }

    [Inject]
    public SendGetSwitchMatesSignal sendGetSwitchMatesSignal { get; set; }

    public override void Execute()
    {
        GameLog.NetworkApiStatusLog(status);
        switch (status.statusCode)
        {
            case StatusCode.UNUSABLE_MATE:
                {
                    
                    // A delegate that returns at once, giving the popup a non-null callback in
                    // this case.
                    EventDelegate onPrimaryClick = new EventDelegate(delegate ()
                    {
                        return;
                    });

                    Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
                        new ErrorPopupParameter
                        (
                            Localization.Get(status.statusCode.ToString()),
                            LocalizationText.RETRY,
                            onPrimaryClick,
                            ErrorPopupPriority.DEFAULT
                        )
                    );
                    break;
                }
            // Any other status code falls back to a plain OK popup with a null callback.
            default:
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
                    new ErrorPopupParameter
                    (
                        Localization.Get(status.statusCode.ToString()),
                        LocalizationText.OK_UPCASE,
                        null,
                        ErrorPopupPriority.DEFAULT
                    )
                );
                break;
        }
    }
}
