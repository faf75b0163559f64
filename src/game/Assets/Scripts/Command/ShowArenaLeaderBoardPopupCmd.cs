using rot.main.view;
using strange.extensions.command.impl;

// The last arena season's ranks: asks the server for the leader board and shows what is known of it.
public class ShowArenaLeaderBoardPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public SendGetLeaderBoardSignal sendGetLeaderBoardSignal { get; set; }

	public override void Execute()
	{
		sendGetLeaderBoardSignal.Dispatch();
		ArenaLeaderBoardPopup popup = GetInstance<ArenaLeaderBoardPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Arena/ArenaLeaderBoardPopup";
	}

	protected override string GetInjectName()
	{
		return "ArenaLeaderBoardPopup";
	}
}
