using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.inventoryOverlay;
using UnityEngine;

// A hero of the book: its card (masked while the player never had the hero); a tap opens the preview, which can
// page through the heroes of the list.
public class BookInventoryItemView : BaseInventoryItemView
{
	public UILabel enchant;
	public UISprite bg_quality;
	public UISprite icon;
	public UISprite icon_support;
	public UISprite icon_top;
	public UILabel lv;
	public UILabel name;
	public UISprite star;
	public GameObject mask;

	protected override void Awake()
	{
		base.Awake();
		gameObject.AddComponent<UIDragScrollView>();
	}

	protected override void OnShow(ICollectData collectData)
	{
		InventoryTools.ShowCard((collectData as HeroCollectData).GetHeroData(), lv, name, enchant, icon, bg_quality, icon_support, star);
	}

	protected override void OnClickObj(GameObject obj)
	{
		if (collectData == null)
		{
			return;
		}
		BookInventoryView list = NGUITools.FindInParents<BookInventoryView>(gameObject);
		List<ICollectData> heroes = list != null ? list.collectdata : new List<ICollectData>() { collectData };
		EventDelegate onExit = new EventDelegate(() =>
		{
			Service.Get<SignalManager>().reshowHeroBookSignal.Dispatch();
		});
		Service.Get<SignalManager>().showHeroPreviewInBookPopupSignal.Dispatch(heroes, collectData.ID, onExit);
	}

	protected override List<IOverlay> Overlay()
	{
		return new List<IOverlay>() { new BookHasHeroOverlay(mask, collectData.ID) };
	}
}
