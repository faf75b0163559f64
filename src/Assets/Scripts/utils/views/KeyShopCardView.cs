using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model.send;
using UnityEngine;

// A card of the key shop (the merchant's products): name, amount and price; a click buys it (for gems when it costs
// gems, once the player holds them).
public class KeyShopCardView : MonoBehaviour
{
	public UISprite icon;
	public UILabel lb_name;
	public UILabel lb_quantity;
	public UILabel lb_price;

	private ShopMerchantProducts product;

	void Awake()
	{
		UIEventListener.Get(gameObject).onClick += o => Buy();
	}

	public void Show(ShopMerchantProducts product)
	{
		this.product = product;
		NGUITools.SetActive(gameObject, true);
		if (lb_name != null) lb_name.text = Localization.Get(product.name ?? string.Empty);
		if (lb_quantity != null) lb_quantity.text = "x" + Utils.NumberFormat(product.quantity);
		if (icon != null) icon.spriteName = "icon_shop_" + (product.type ?? string.Empty).ToLower();
		if (lb_price != null) lb_price.text = product.gem > 0 ? Utils.NumberFormat(product.gem) + "icon_gem" : Utils.NumberFormat(product.gold) + "icon_gold";
	}

	private void Buy()
	{
		if (product == null)
		{
			return;
		}
		int id = product.id;
		EventDelegate send = new EventDelegate(() =>
		{
			WaitResponseShopData.Instance.signal = Service.Get<SignalManager>().sendMerchantShopBuyRespondSignal;
			WaitResponseShopData.Instance.cookie = id;
			Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new SendBuyItem(id));
		});
		if (product.gem > 0)
		{
			Utils.BuyItemByGem(product.gem, send);
		}
		else
		{
			send.Execute();
		}
	}
}
