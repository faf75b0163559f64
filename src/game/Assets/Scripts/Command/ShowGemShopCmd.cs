using strange.extensions.command.impl;

// The gem packs (the gem tab of the resources shop); leaving runs the way back given.
public class ShowGemShopCmd : BaseShowPopupCmd
{
	[Inject]
	public EventDelegate exitDelegate { get; set; }

	public override void Execute()
	{
		ResourcesShopPopup popup = GetInstance<ResourcesShopPopup>();
		popup.Show(DrawShopTab.Gem, exitDelegate);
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
