using strange.extensions.command.impl;

// The second arena's end-of-season reward (rank, points and what they give).
public class ShowSecondArenaEndSeasonRewardCmd : BaseShowPopupCmd
{
	[Inject]
	public SecondArenaEndSeasonRewardPopupParameter parameter { get; set; }

	public override void Execute()
	{
		SecondArenaEndSeasonRewardPopup popup = GetInstance<SecondArenaEndSeasonRewardPopup>();
		popup.Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Arena/SecondArenaEndSeasonRewardPopup";
	}

	protected override string GetInjectName()
	{
		return "SecondArenaEndSeasonRewardPopup";
	}
}
