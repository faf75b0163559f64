using drataTo.Utils.Core;
using rot.main.datamanager;

// The crusade shop: goods bought with crusade points (CP); a purchase's answer refreshes them.
public class CrusadeShopPopup : BasePopup
{
	public UITable table;

	protected override void Awake()
	{
		base.Awake();
		EventDelegate onBack = new EventDelegate(() => { BackPopup(null); });
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
			new UpdateType[] { UpdateType.CP, UpdateType.GOLD, UpdateType.GEM },
			Localization.Get("CRUSADE_SHOP"), onBack, UserResourcesLeftCornerType.None));
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		ShopItemTable.Show(table, Service.Get<ConfigManager>().GetCrusadeShopConfig().GetCrusadeProducts(),
			Service.Get<SignalManager>().onCrusadeShopBuyRespondSignal);
	}

	public void UpdateData()
	{
		ShopItemTable.Refresh(table);
	}
}
