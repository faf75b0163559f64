// Shows the guest sign-in popup (true) or hides it if it is up (false: the login went through or another way was picked).
public class ShowSigninPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public bool show { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/SignInPopup";
	}

	protected override string GetInjectName()
	{
		return InjectName.SIGNIN_POPUP;
	}

	public override void Execute()
	{
		if (show)
		{
			GetInstance<SignInPopup>().Show();
		}
		else if (injectionBinder.GetBinding<SignInPopup>(GetInjectName()) != null)
		{
			SignInPopup popup = injectionBinder.GetInstance<SignInPopup>(GetInjectName());
			if (popup != null)
			{
				popup.Hide();
			}
		}
	}
}
