using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// A notice that the server pushed to every player (NOTIFY message), shown with one OK button.
public class ShowServerNotifyPopupCmd : Command
{
	[Inject]
	public string message { get; set; }

	public override void Execute()
	{
		if (string.IsNullOrEmpty(message))
		{
			return;
		}
		Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(message, LocalizationText.OK));
	}
}
