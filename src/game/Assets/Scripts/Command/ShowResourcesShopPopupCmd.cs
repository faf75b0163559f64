using strange.extensions.command.impl;

// The resources shop (gold and gems), at its gold tab.
public class ShowResourcesShopPopupCmd : BaseShowPopupCmd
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
