using strange.extensions.command.impl;
using rot.config;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;

// Asks whether to buy an equipment of a shop; the shop's buy response signal answers the purchase.
public class ShowEquipmentBuyConfirmPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShopItemProductInfo product { get; set; }

	[Inject]
	public Signal<ISFSObject> respondSignal { get; set; }

	public override void Execute()
	{
		EquipmentBuyConfirmPopup popup = GetInstance<EquipmentBuyConfirmPopup>();
		popup.Show(product, respondSignal);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/EquipmentBuyConfirmPopup";
	}

	protected override string GetInjectName()
	{
		return "EquipmentBuyConfirmPopup";
	}
}
