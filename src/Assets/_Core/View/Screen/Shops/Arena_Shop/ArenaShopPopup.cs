using drataTo.Utils.Core;
using rot.main.datamanager;

// The arena shop: goods bought with arena points (GP); a purchase's answer refreshes them.
public class ArenaShopPopup : BasePopup
{
	public UITable table;

	protected override void Awake()
	{
		base.Awake();
		EventDelegate onBack = new EventDelegate(() => { BackPopup(null); });
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
			new UpdateType[] { UpdateType.GP, UpdateType.GOLD, UpdateType.GEM },
			Localization.Get("ARENA_SHOP"), onBack, UserResourcesLeftCornerType.None));
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		ShopItemTable.Show(table, Service.Get<ConfigManager>().GetArenaShopConfig().GetArenaProducts(),
			Service.Get<SignalManager>().onArenaShopBuyRespondSignal);
	}

	public void UpdateData()
	{
		ShopItemTable.Refresh(table);
	}
}
