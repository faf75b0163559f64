
public class ShowRankupResultPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public RankupResultParameters parameter { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/RankupResultPopup";
	}

	protected override string GetInjectName()
	{
		return "RankupResultPopup";
	}

	public override void Execute()
	{
		RankupResultPopup popup = GetInstance<RankupResultPopup>();
		popup.Show(parameter);
	}
}
