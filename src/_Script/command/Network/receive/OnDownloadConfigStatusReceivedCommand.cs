/*
 * Stops the DownloadConfigManager and clears the LOGIN wait in WaitResponseManager. It then shows
 * an error popup with the localized status-code text, and that popup's OK callback dispatches
 * showSignInPopupSignal with true.
 */
using rot.main.datamanager;
using drataTo.Utils.Core;
using rot.dataManager;

public class OnDownloadConfigStatusReceivedCommand : strange.extensions.command.impl.Command
{
	[Inject]
	public RecNotifyApiStatus status{get;set;}

	[Inject]
	public WaitResponseManager waitResponseManager { get; set; }

	public override void Execute ()
	{
        Service.Get<DownloadConfigManager>().Stop();
        waitResponseManager.OnServerResponse(WaitResponseManager.LOGIN);		
		EventDelegate.Callback del =  delegate{
			Service.Get<SignalManager>().showSignInPopupSignal.Dispatch(true);
		};
		Service.Get<SignalManager> ().showErrorPopupSignal.Dispatch (new ErrorPopupParameter (Localization.Get(status.statusCode.ToString()), LocalizationText.OK,new EventDelegate(del), ErrorPopupPriority.DEFAULT));
	}
}
