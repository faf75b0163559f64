using rot.main.datamanager;
using strange.extensions.command.impl;

// Another player's arena card: name, level, rank and the team with its formation.
public class ShowArenaUserInfoCmd : BaseShowPopupCmd
{
	[Inject]
	public ArenaOpponentData data { get; set; }

	public override void Execute()
	{
		ArenaUserInfoPopup popup = GetInstance<ArenaUserInfoPopup>();
		popup.Show(data);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Arena/ArenaUserInfoPopup";
	}

	protected override string GetInjectName()
	{
		return "ArenaUserInfoPopup";
	}
}
