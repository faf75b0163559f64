/*
 * Login button for guest mode. After the shared base step, it opens the sign-in popup when the
 * init config enables user name input, or else logs in as guest directly.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.login
{
	public class GuestLoginButton : LoginButton
	{
		protected override bool IsEnable ()
		{
			return Service.Get<LoginDataManager> ().IsEnableLoginMode (LoginType.Guest);
		}

		protected override void OnChoose (GameObject o)
		{
			base.OnChoose (o);
			if (Service.Get<ConfigManager> ().GetGameInitConfig ().enableUserNameInput) {
				Service.Get<SignalManager> ().showSignInPopupSignal.Dispatch (true);
			} else {
				Service.Get<LoginDataManager> ().Login (LoginType.Guest);
			}
		}
	}
}
