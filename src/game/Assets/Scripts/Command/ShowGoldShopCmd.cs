using strange.extensions.command.impl;

// The gold packs bought with gems (the gold tab of the resources shop).
public class ShowGoldShopCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		ResourcesShopPopup popup = GetInstance<ResourcesShopPopup>();
		popup.Show(DrawShopTab.Gold, null);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/ResourcesShopPopup";
	}

	protected override string GetInjectName()
	{
		return "ResourcesShopPopup";
	}
}
