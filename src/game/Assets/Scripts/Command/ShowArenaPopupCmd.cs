using strange.extensions.command.impl;
using rot.main.view;

// The arena: the player's team, rank and the opponents found.
public class ShowArenaPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		ArenaPopup popup = GetInstance<ArenaPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Arena/ArenaPopup";
	}

	protected override string GetInjectName()
	{
		return "ArenaPopup";
	}
}
