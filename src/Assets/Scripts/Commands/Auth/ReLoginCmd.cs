using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// "Reconnect" after the server could not be reached: connects again to the selected server with the same login data;
// without saved login data the player picks a way to log in again.
public class ReLoginCmd : Command
{
	public override void Execute()
	{
		LoginDataManager loginData = Service.Get<LoginDataManager>();
		if (loginData.HasAutoLoginData())
		{
			loginData.SendAutoConnection();
		}
		else
		{
			Service.Get<SignalManager>().showChoosePlatformPopupSignal.Dispatch();
		}
	}
}
