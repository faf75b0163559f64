/*
 * Handles a failed hero combine by showing the localized message for the status code in an error
 * popup with an OK button.
 */
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using rot.main.datamanager;
using rot.main.view;

public class OnCombineHeroStatusReceivedCommand : strange.extensions.command.impl.Command
{
	[Inject] public RecNotifyApiStatus status {get;set;}

	public override void Execute ()
	{
		string error = Localization.Get(status.statusCode.ToString());
		drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter (error, LocalizationText.OK_UPCASE));
	}
}
