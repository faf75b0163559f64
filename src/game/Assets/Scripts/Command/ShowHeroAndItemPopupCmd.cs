/*
 * Opens the hero-and-item popup with the HERO inventory tab selected on every call. No values are
 * injected.
 */
using rot.main.view;
using strange.extensions.command.impl;
using drataTo.Utils.Core;

public class ShowHeroAndItemPopupCmd : BaseShowPopupCmd
{

	public override void Execute()
	{
		var popup = GetInstance<HeroAndItemPopup>();
	    popup.Show(InventoryTabType.HERO);
	}

	protected override string GetAssetPath() 
	{
		return "GUIPrefabs/Popup/HeroAndItemPopup";
	}

	protected override string GetInjectName() 
	{
		return "HeroAndItemPopup";
	}
}
