using drataTo.Utils.Core;
using rot.command;
using rot.config;
using rot.main.datamanager;
using rot.main.view;
using rot.net.model.send;
using UnityEngine;

// One gem pack of the gem shop: the gems it gives and its store price; the buy button starts the store purchase.
public class GemShopCardView : MonoBehaviour
{
	public UILabel nameLabel;
	public UILabel gemLabel;
	public UILabel priceLabel;
	public ButtonView buyBtn;

	private ShopGemItemInfo info;

	void Awake()
	{
		buyBtn.clickSignal.AddListener(Buy);
	}

	void OnDestroy()
	{
		buyBtn.clickSignal.RemoveListener(Buy);
	}

	public void Show(ShopGemItemInfo info)
	{
		this.info = info;
		NGUITools.SetActive(gameObject, true);
		nameLabel.text = Localization.Get(info.itemName);
		gemLabel.text = Utils.NumberFormat(info.gem);
		priceLabel.text = info.price.ToString("0.00");
	}

	void Buy()
	{
		Service.Get<SignalManager>().buyIAPSignal.Dispatch(new BuyIAPParameter(info.id.ToString(), IapActionSource.Old_BuyGem));
	}
}
