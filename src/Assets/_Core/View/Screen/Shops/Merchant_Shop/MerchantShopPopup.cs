using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.view;

// The merchant (key shop): keys, raid tickets and gold bought with gems, within each product's daily limit.
public class MerchantShopPopup : BasePopup
{
	public KeyShopTabContainer keyShop;

	protected override void Awake()
	{
		base.Awake();
		EventDelegate onBack = new EventDelegate(() => { BackPopup(null); });
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
			new UpdateType[] { UpdateType.GOLD, UpdateType.GEM },
			Localization.Get("MERCHANT_SHOP"), onBack, UserResourcesLeftCornerType.None));
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		keyShop.Show();
	}
}
