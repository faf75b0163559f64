/*
 * Shows a failed theme switch as an error popup with the localized status-code text and an OK
 * button; the status is not logged.
 */
using drataTo.Utils;
using rot.main.datamanager;
using strange.extensions.command.impl;
using UnityEngine;

public class OnSwitchThemeStatusCmd : Command
{
    public override void Execute()
    {
        Core.Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(this.status.statusCode.ToString()), LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
    }

    [Inject]
    public RecNotifyApiStatus status { get; set; }
}
