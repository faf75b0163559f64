using strange.extensions.command.impl;

// Tells the player that the new season moved them a rank down.
public class ShowSecondArenaDownRankCmd : BaseShowPopupCmd
{
	[Inject]
	public SecondArenaDownRankConfirmPopupParameter parameter { get; set; }

	public override void Execute()
	{
		SecondArenaDownRankPopup popup = GetInstance<SecondArenaDownRankPopup>();
		popup.Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Arena/SecondArenaDownRankPopup";
	}

	protected override string GetInjectName()
	{
		return "SecondArenaDownRankPopup";
	}
}
