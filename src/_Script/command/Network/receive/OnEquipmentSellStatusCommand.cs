/*
 * Shows a default-priority error popup with the localized status-code text and an upper-case OK;
 * the status is not logged.
 */
using rot.main.datamanager;
using drataTo.Utils.Core;

public class OnEquipmentSellStatusCommand:strange.extensions.command.impl.Command
{

	[Inject]
	public RecNotifyApiStatus status{ get; set; }

	public override void Execute()
    {
		Service.Get<SignalManager> ().showErrorPopupSignal.Dispatch (new ErrorPopupParameter (Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
    }
}
