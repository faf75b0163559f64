
public class ShowScrollDescriptionPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public int scrollId { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ScrollDescriptionPopup";
	}

	protected override string GetInjectName()
	{
		return "ScrollDescriptionPopup";
	}

	public override void Execute()
	{
		ScrollDescriptionPopup popup = GetInstance<ScrollDescriptionPopup>();
		popup.Show(scrollId);
	}
}
