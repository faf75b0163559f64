using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.login;

// The guest sign-in popup (when the app config asks for a user name): the player types a name and logs in as a guest.
public class SignInPopup : BasePopup
{
	public UIInput input_userName;
	public GameObject btn_ok;
	public GameObject btn_close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_ok).onClick += Login;
		UIEventListener.Get(btn_close).onClick += BackPopup;
	}

	public void Show()
	{
		NGUITools.SetActiveSelf(gameObject, true);
		input_userName.value = Service.Get<LoginDataManager>().userName;
	}

	void Login(GameObject o)
	{
		string userName = input_userName.value == null ? string.Empty : input_userName.value.Trim();
		if (string.IsNullOrEmpty(userName))
		{
			return;
		}
		Service.Get<LoginDataManager>().userName = userName;
		Service.Get<LoginDataManager>().Login(LoginType.Guest);
	}
}
