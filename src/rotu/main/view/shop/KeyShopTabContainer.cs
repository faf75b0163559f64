/*
 * Creates one KeyShopCardView per configured merchant product when the container wakes. On Show,
 * if active, it waits a frame, gives each card the product at the same index, and repositions the
 * container.
 */
using System.Collections;
using drataTo.Utils.Core;
using rot.main.view;
using UnityEngine;

namespace rot.main.view
{
	public class KeyShopTabContainer : NewShopTabContainer
	{
		protected override void Awake()
		{
			base.Awake();
			this.InitCards();
		}

		public override void Show()
		{
			// Coroutines cannot start on an inactive object, so Show does nothing while the
			// container is hidden.
			if (base.gameObject.activeInHierarchy)
			{
				base.StartCoroutine(this.Delay());
			}
		}

		private IEnumerator Delay()
		{
		    yield return null;
            ShopMerchantProducts[] items = Service.Get<ConfigManager>().GetShopMerchantConfig().GetProducts();
		    for (int i = 0; i < itemViews.Length; ++i)
		    {
		        itemViews[i].Show(items[i]);
		    }
			this.container.Reposition();
		}

		private void InitCards()
		{
            var items = Service.Get<ConfigManager>().GetShopMerchantConfig().GetProducts();
            var itemPrefab = Resources.Load<GameObject>("GUIPrefabs/Shop/KeyShopCardView");
		    for (int i = 0; i < items.Length; ++i)
		    {
		        NGUITools.AddChild(container.gameObject, itemPrefab);
		    }
            // Inactive cards are included, and their child order is the order that pairs them with
            // products in Delay.
            itemViews = container.GetComponentsInChildren<KeyShopCardView>(true);
		}

	    private KeyShopCardView[] itemViews;
	}
}
