using drataTo.Utils.Core;
using rot.main.datamanager;

// While several items are picked for sale, a mask over the inventory says what to pick.
public class ShowSellItemMaskPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public CollectType collectType { get; set; }

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/SellItemMaskPopup";
	}

	protected override string GetInjectName()
	{
		return "SellItemMaskPopup";
	}

	public override void Execute()
	{
		UIWidget anchor = Service.Get<GameStaticData>().inventoryBound;
		if (anchor == null)
		{
			return;
		}
		SellItemMaskPopup popup = GetInstance<SellItemMaskPopup>();
		popup.Show(anchor, collectType);
	}
}
