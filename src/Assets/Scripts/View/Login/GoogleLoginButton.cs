/*
 * Login button that shows only when Google login is enabled; after the shared base step, a click
 * starts a Google login.
 */
using UnityEngine;
using drataTo.Utils.Core;

namespace rot.main.login
{
	public class GoogleLoginButton : LoginButton
	{
		protected override bool IsEnable ()
		{
			return Service.Get<LoginDataManager> ().IsEnableLoginMode (LoginType.Google);
		}

		protected override void OnChoose (GameObject o)
		{
			base.OnChoose (o);
			Service.Get<LoginDataManager> ().Login (LoginType.Google);
		}
	}
}
