using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

// Keeps how the player logged in (user name and login mode) for the next start's automatic login.
public class SaveLoginDataCmd : Command
{
	public override void Execute()
	{
		LoginDataManager loginData = Service.Get<LoginDataManager>();
		PlayerPrefsX.SetString(PlayerPrefsX.USER_NAME, loginData.userName ?? string.Empty);
		PlayerPrefsX.SetString(PlayerPrefsX.LOGIN_MODE, loginData.LoginType.ToString());
	}
}
