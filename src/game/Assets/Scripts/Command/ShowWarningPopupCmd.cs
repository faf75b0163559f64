using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// A short message to the player (e.g. "not enough material") with one OK button.
public class ShowWarningPopupCmd : Command
{
	[Inject]
	public string message { get; set; }

	public override void Execute()
	{
		Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(message, LocalizationText.OK));
	}
}
