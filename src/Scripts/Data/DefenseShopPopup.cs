using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using UnityEngine;

// The defense mode shop: its goods (ShopDefenseModeConfig) bought with defense points; a purchase's answer
// (OnDefenseShopBuyResponseSignal) refreshes them.
public class DefenseShopPopup : BasePopup
{
	public UITable table;

	protected override void Awake()
	{
		base.Awake();
		EventDelegate onBack = new EventDelegate(() => {
			BackPopup(null);
		});
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
			new UpdateType[] { UpdateType.DP, UpdateType.GOLD, UpdateType.GEM },
			LocalizationText.DEFENSE_SHOP, onBack, UserResourcesLeftCornerType.None));
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		ShopItemProductInfo[] products = Service.Get<ConfigManager>().GetShopDefenseModeConfig().GetDefenseProductInfos();
		if (table.transform.childCount < products.Length)
		{
			GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Shop/ShopItem");
			for (int i = table.transform.childCount; i < products.Length; i++)
			{
				NGUITools.AddChild(table.gameObject, prefab);
			}
		}
		ShopItemView[] views = table.GetComponentsInChildren<ShopItemView>(true);
		for (int i = 0; i < views.Length; i++)
		{
			if (i < products.Length)
			{
				views[i].Show(products[i], Service.Get<SignalManager>().onDefenseShopBuyResponseSignal);
			}
			else
			{
				NGUITools.SetActive(views[i].gameObject, false);
			}
		}
		table.Reposition();
	}
}
