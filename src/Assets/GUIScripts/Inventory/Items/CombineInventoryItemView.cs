using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.inventoryOverlay;
using rot.main.lockFunction;
using System.Collections.Generic;
using UnityEngine;

// A hero card of the combine popup's list: a tap makes the hero the second hero of the combine; the card picked
// shows its mark (the others drop theirs).
public class CombineInventoryItemView : BaseInventoryItemView
{
	public UILabel enchant;
	public UISprite bg_quality;
	public UISprite icon;
	public UISprite icon_support;
	public UISprite inUse;
	public UISprite icon_top;
	public UILabel lv;
	public UILabel name;
	public UISprite star;
	public InventoryItemLockedView wg_locked;

	protected override void Awake()
	{
		base.Awake();
		gameObject.AddComponent<UIDragScrollView>();
	}

	protected override void OnShow(ICollectData collectData)
	{
		InventoryTools.ShowCard(collectData as HeroCollectData, Service.Get<UserData>().dungeonTeamID, lv, name, enchant,
			icon, bg_quality, icon_support, inUse, icon_top, star);
		NGUITools.SetActive(inUse.gameObject, collectData.collectID == Service.Get<HeroCombineManager>().GetSeconHero());
	}

	protected override void OnClickObj(GameObject obj)
	{
		if (collectData == null || collectType != CollectType.HERO)
		{
			return;
		}
		EventDelegate callback = new EventDelegate(() =>
		{
			NGUITools.SetActive(inUse.gameObject, true);
		});
		Service.Get<SignalManager>().addCombineMaterialSignal.Dispatch(collectData.collectID, callback);
	}

	public void OnAddMaterial(int collectID, EventDelegate callback)
	{
		if (collectData != null && collectData.collectID != collectID)
		{
			NGUITools.SetActive(inUse.gameObject, false);
		}
	}

	protected override List<IOverlay> Overlay()
	{
		return new List<IOverlay>() { new LockItemOverlay(wg_locked, collectData) };
	}
}
