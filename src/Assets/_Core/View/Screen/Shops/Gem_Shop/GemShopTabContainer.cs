using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using UnityEngine;

namespace rot.main.view
{
	// The gem tab of the resources shop: one card per gem pack of the shop config.
	public class GemShopTabContainer : NewShopTabContainer
	{
		private GemShopCardView[] cards = new GemShopCardView[0];

		public override void Show()
		{
			List<ShopGemItemInfo> packs = Service.Get<ConfigManager>().GetShopConfig().GetShopGemItemInfos();
			if (cards.Length < packs.Count)
			{
				GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Shop/GemShopCardView");
				for (int i = cards.Length; i < packs.Count; i++)
				{
					GameObject go = NGUITools.AddChild(container.gameObject, prefab);
					if (go.GetComponent<GemShopCardView>() == null)
					{
						go.AddComponent<GemShopCardView>();
					}
				}
				cards = container.GetComponentsInChildren<GemShopCardView>(true);
			}
			for (int i = 0; i < cards.Length; i++)
			{
				if (i < packs.Count)
				{
					cards[i].Show(packs[i]);
				}
				else
				{
					NGUITools.SetActive(cards[i].gameObject, false);
				}
			}
			container.Reposition();
		}
	}
}
