using strange.extensions.command.impl;

// The draw shop: the hero chests (bronze, silver, gold) drawn with gold or gems.
public class ShowDrawShopPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		ChestShopPopup popup = GetInstance<ChestShopPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ChestShopPopup";
	}

	protected override string GetInjectName()
	{
		return InjectName.SHOP_DRAW_POPUP;
	}
}
