/*
 * Login button that shows only when Facebook login is enabled; after the shared base step, a click
 * starts a Facebook login.
 */
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.login
{
	public class FacebookLoginButton : LoginButton
	{
		protected override bool IsEnable ()
		{
			return Service.Get<LoginDataManager> ().IsEnableLoginMode (LoginType.Facebook);
		}

		protected override void OnChoose (GameObject o)
		{
			base.OnChoose (o);
			Service.Get<LoginDataManager> ().Login (LoginType.Facebook);
		}
	}
}
