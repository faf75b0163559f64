using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.view;
using rot.net;
using UnityEngine;

// The popup that offers more slots for the hero or equipment inventory: how many slots and their price in gems.
public class InventoryExpansionPopup : BasePopup
{
	public UILabel lbTitle;
	public UILabel lbQuantity;
	public UILabel lbPrice;
	public ButtonView buyBtn;
	public ButtonView closeBtn;

	private InventorySlotProduct product;

	public void Show(CollectType type)
	{
		ShopConfig config = Service.Get<ConfigManager>().GetShopConfig();
		Dictionary<string, InventorySlotProduct> products = type == CollectType.HERO ? config.heroSlotProducts : config.equipmentSlotProducts;
		product = null;
		foreach (InventorySlotProduct p in products.Values)
		{
			product = p;
			break;
		}
		NGUITools.SetActive(gameObject, true);
		lbTitle.text = type.ToString();
		if (product != null)
		{
			lbQuantity.text = "+" + product.quantity;
			IncrementalPriceText();
		}
	}

	public InventorySlotProduct GetProduct()
	{
		return product;
	}

	private void IncrementalPriceText()
	{
		BoughtProductData bought = Service.Get<UserData>().shopData.GetBoughtProductData(product.id);
		ItemIncrementalPriceData price = Service.Get<ConfigManager>().GetShopConfig().GetIncrementalPrice(product.incrementalPrice, bought != null ? bought.purchasedCount + 1 : 0);
		lbPrice.text = price != null ? price.gem.ToString() : string.Empty;
	}
}
