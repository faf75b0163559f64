using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.net.model.send;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using UnityEngine;

// An item of a shop's list (the guild shop): its name, price and the purchases left; a click buys one, and the shop's
// answer refreshes the item.
public class ShopItemView : MonoBehaviour
{
	public UISprite icon;
	public UILabel lb_name;
	public UILabel lb_price;
	public UILabel lb_remain;
	public GameObject btn_buy;

	private ShopItemProductInfo product;
	private Signal<ISFSObject> responseSignal;

	void Awake()
	{
		UIEventListener.Get(btn_buy != null ? btn_buy : gameObject).onClick += o => Buy();
	}

	public void Show(ShopItemProductInfo product, Signal<ISFSObject> responseSignal)
	{
		this.product = product;
		this.responseSignal = responseSignal;
		NGUITools.SetActive(gameObject, true);
		if (lb_name != null) lb_name.text = Localization.Get(product.name ?? string.Empty) + (product.quantity > 1 ? " x" + product.quantity : string.Empty);
		if (icon != null) icon.spriteName = "icon_shop_" + (product.type ?? string.Empty).ToLower();
		if (lb_price != null) lb_price.text = Utils.GetShopItemPriceWithIcon(product);
		RefreshItem();
	}

	public void RefreshItem()
	{
		if (product == null)
		{
			return;
		}
		bool limited = product.maxPurchase > 0;
		int remain = limited ? Mathf.Max(0, product.maxPurchase - product.purchasedCount) : -1;
		if (lb_remain != null) lb_remain.text = limited ? remain + "/" + product.maxPurchase : string.Empty;
		if (btn_buy != null) NGUITools.SetActive(btn_buy, !limited || remain > 0);
	}

	private void Buy()
	{
		if (product == null || (product.maxPurchase > 0 && product.purchasedCount >= product.maxPurchase))
		{
			return;
		}
		if (responseSignal != null)
		{
			responseSignal.AddOnce(o => RefreshItem());
		}
		WaitResponseShopData.Instance.signal = responseSignal;
		WaitResponseShopData.Instance.cookie = product.id;
		Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new SendBuyItem(product.id));
	}
}
