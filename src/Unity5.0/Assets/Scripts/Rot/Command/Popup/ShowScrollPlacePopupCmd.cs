
public class ShowScrollPlacePopupCmd : BaseShowPopupCmd
{
	[Inject]
	public int scrollId { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ScrollPlacePopup";
	}

	protected override string GetInjectName()
	{
		return "ScrollPlacePopup";
	}

	public override void Execute()
	{
		ScrollPlacePopup popup = GetInstance<ScrollPlacePopup>();
		popup.Show(scrollId);
	}
}
