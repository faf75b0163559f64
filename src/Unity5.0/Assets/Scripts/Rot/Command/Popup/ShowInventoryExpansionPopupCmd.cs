
public class ShowInventoryExpansionPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public CollectType collectType { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/InventoryExpansionPopup";
	}

	protected override string GetInjectName()
	{
		return "InventoryExpansionPopup";
	}

	public override void Execute()
	{
		InventoryExpansionPopup popup = GetInstance<InventoryExpansionPopup>();
		popup.Show(collectType);
	}
}
