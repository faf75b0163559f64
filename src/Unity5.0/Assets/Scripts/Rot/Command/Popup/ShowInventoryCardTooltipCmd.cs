
public class ShowInventoryCardTooltipCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowInventoryCardTooltipParameter parameter { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/InventoryCardTooltipPopup";
	}

	protected override string GetInjectName()
	{
		return "InventoryCardTooltipPopup";
	}

	protected override PopupCamera GetCamera()
	{
		return PopupCamera.UI_3;
	}

	public override void Execute()
	{
		InventoryCardTooltipPopup popup = GetInstance<InventoryCardTooltipPopup>();
		popup.Show(parameter);
	}
}
