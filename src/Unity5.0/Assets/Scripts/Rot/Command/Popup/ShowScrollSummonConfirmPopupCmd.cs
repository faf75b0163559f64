
public class ShowScrollSummonConfirmPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public CombineScrollCollectData scroll { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ScrollSummonConfirmPopup";
	}

	protected override string GetInjectName()
	{
		return "ScrollSummonConfirmPopup";
	}

	protected override PopupCamera GetCamera()
	{
		return PopupCamera.UI_3;
	}

	public override void Execute()
	{
		ScrollSummonConfirmPopup popup = GetInstance<ScrollSummonConfirmPopup>();
		popup.Show(scroll);
	}
}
