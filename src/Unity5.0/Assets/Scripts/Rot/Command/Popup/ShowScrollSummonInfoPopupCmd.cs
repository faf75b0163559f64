
public class ShowScrollSummonInfoPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public CombineScrollCollectData scroll { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ScrollSummonInfoPopup";
	}

	protected override string GetInjectName()
	{
		return "ScrollSummonInfoPopup";
	}

	public override void Execute()
	{
		ScrollSummonInfoPopup popup = GetInstance<ScrollSummonInfoPopup>();
		popup.Show(scroll);
	}
}
