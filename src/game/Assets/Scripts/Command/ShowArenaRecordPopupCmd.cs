using strange.extensions.command.impl;
using rot.main.view;

// The player's last arena battles.
public class ShowArenaRecordPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		ArenaRecordPopup popup = GetInstance<ArenaRecordPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Arena/ArenaRecordPopup";
	}

	protected override string GetInjectName()
	{
		return "ArenaRecordPopup";
	}
}
