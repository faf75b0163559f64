using strange.extensions.command.impl;

// The player's own card (name, level, VIP), with rename and settings.
public class ShowUserInfoPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		UserInfoPopup popup = GetInstance<UserInfoPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/UserInfoPopup";
	}

	protected override string GetInjectName()
	{
		return "UserInfoPopup";
	}
}
