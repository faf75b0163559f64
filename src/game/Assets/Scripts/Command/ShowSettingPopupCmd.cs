using strange.extensions.command.impl;

// The settings popup (language, sound, graphics, account).
public class ShowSettingPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		SettingPopup popup = GetInstance<SettingPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/SettingPopup";
	}

	protected override string GetInjectName()
	{
		return "SettingPopup";
	}
}
