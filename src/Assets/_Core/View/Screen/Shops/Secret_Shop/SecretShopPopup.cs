using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.main.view;
using rot.net.model.send;
using UnityEngine;

// The secret shop that opens for a while now and then: the goods the server picked, the time left, and a reset
// (bought with gems) that draws new goods.
public class SecretShopPopup : BasePopup
{
	public UITable table;
	public UILabel timerLabel;
	public UILabel resetPriceLabel;
	public ButtonView resetBtn;

	protected override void Awake()
	{
		base.Awake();
		EventDelegate onBack = new EventDelegate(() => { BackPopup(null); });
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
			new UpdateType[] { UpdateType.GOLD, UpdateType.GEM },
			Localization.Get("SECRET_SHOP"), onBack, UserResourcesLeftCornerType.None));
		resetBtn.clickSignal.AddListener(AskReset);
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		UpdateData(true);
	}

	public void UpdateData()
	{
		UpdateData(true);
	}

	// isRefresh: the goods changed (opened, reset); else only what was bought of them.
	public void UpdateData(bool isRefresh)
	{
		if (!isRefresh)
		{
			ShopItemTable.Refresh(table);
			return;
		}
		SecretShopConfig config = Service.Get<ConfigManager>().GetSecretShopConfig();
		List<int> ids = Service.Get<ShopGeneralData>().secretShopProductIDs;
		List<ShopItemProductInfo> products = new List<ShopItemProductInfo>();
		for (int i = 0; i < ids.Count; i++)
		{
			ShopItemProductInfo info = config.GetSecretShopProductInfo(ids[i]);
			if (info != null)
			{
				products.Add(info);
			}
		}
		ShopItemTable.Show(table, products.ToArray(), Service.Get<SignalManager>().onSecretShopBuyRespondSignal);
		resetPriceLabel.text = GetResetInfo().gem.ToString();
	}

	void Update()
	{
		long closeTime = Service.Get<ShopGeneralData>().GetSecretShopOpenTime() + Service.Get<ConfigManager>().GetConstantConfig().secretShopDuration;
		long left = closeTime - Utils.GetCurrentTimeUTC();
		timerLabel.text = string.Format(LocalizationText.SECRET_SHOP_TIMER_CONTENT, Utils.TimeToString(left > 0 ? left : 0));
	}

	private ResetProductInfo GetResetInfo()
	{
		return Service.Get<ConfigManager>().GetShopConfig().GetSecretShopResetInfo();
	}

	void AskReset()
	{
		ResetProductInfo reset = GetResetInfo();
		EventDelegate onYes = new EventDelegate(() =>
		{
			WaitResponseShopData.Instance.signal = Service.Get<SignalManager>().onResetSecretShopRespondSignal;
			WaitResponseShopData.Instance.cookie = reset.id;
			Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_SECRET;
			Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new SendBuyItem(reset.id));
		});
		Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty,
			string.Format(LocalizationText.SECRET_SHOP_RESET_CONFIRM, reset.gem), null, onYes));
	}
}
