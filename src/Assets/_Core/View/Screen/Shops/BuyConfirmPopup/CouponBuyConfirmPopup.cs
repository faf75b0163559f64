using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.net.model.send;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using UnityEngine;

// Asks whether to buy a random coupon of a shop (its name, what it may give, and its price); the shop's response
// signal answers the purchase.
public class CouponBuyConfirmPopup : BasePopup
{
	public UILabel nameLabel;
	public UILabel descLabel;
	public UILabel priceLabel;
	public GameObject buyBtn;
	public GameObject closeBtn;

	private ShopItemProductInfo data;
	private Signal<ISFSObject> signal;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(buyBtn).onClick += Buy;
		UIEventListener.Get(closeBtn).onClick += Hide;
	}

	public void Show(ShopItemProductInfo product, Signal<ISFSObject> signal)
	{
		NGUITools.SetActive(gameObject, true);
		data = product;
		this.signal = signal;
		nameLabel.text = Localization.Get(product.name);
		descLabel.text = Localization.Get(product.name + "_DESC");
		priceLabel.text = Utils.GetShopItemPriceWithIcon(product);
	}

	void Buy(GameObject o)
	{
		WaitResponseShopData.Instance.signal = signal;
		WaitResponseShopData.Instance.cookie = data.id;
		Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_CHEST;
		Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new SendBuyItem(data.id, string.Empty));
		Hide();
	}
}
