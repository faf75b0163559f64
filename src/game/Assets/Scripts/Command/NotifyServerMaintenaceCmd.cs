using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// The server goes down for maintenance in the given number of minutes: tell the player.
public class NotifyServerMaintenaceCmd : Command
{
	[Inject]
	public int minutes { get; set; }

	public override void Execute()
	{
		string message = string.Format(LocalizationText.NOTIFY_SERVER_MAINTENANCE, minutes);
		Service.Get<SignalManager>().showServerNotifyPopupSignal.Dispatch(message);
	}
}
