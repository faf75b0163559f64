using strange.extensions.command.impl;

// The player reached a new level (a turn of the popup notify queue).
public class ShowUserLevelUpPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowPopupNotifyParameter parameter { get; set; }

	public override void Execute()
	{
		UserLevelUpPopup popup = GetInstance<UserLevelUpPopup>();
		popup.Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/UserLevelUpPopup";
	}

	protected override string GetInjectName()
	{
		return "UserLevelUpPopup";
	}
}
