using strange.extensions.command.impl;

// The arena shop (goods for arena points); its purchases' answers find it by the name ArenaShop.
public class ShowArenaShopCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		ArenaShopPopup popup = GetInstance<ArenaShopPopup>();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/ArenaShopPopup";
	}

	protected override string GetInjectName()
	{
		return "ArenaShop";
	}
}
