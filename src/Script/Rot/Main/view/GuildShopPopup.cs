// The guild shop: its goods (GuildShopContainer) bought with guild coins; a purchase's answer refreshes them.
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.view;

public class GuildShopPopup : BasePopup
{
	private GuildShopContainer container;

	protected override void Awake()
	{
		base.Awake();
		EventDelegate onBack = new EventDelegate(() =>
		{
			BackPopup(null);
		});
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject,
			new UpdateType[] { UpdateType.GC, UpdateType.GOLD, UpdateType.GEM },
			LocalizationText.GUILD_SHOP, onBack, UserResourcesLeftCornerType.None));
		container = GetComponentInChildren<GuildShopContainer>(true);
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		UpdateData(true);
	}

	public void UpdateData(bool isRefresh)
	{
		if (container != null)
		{
			container.UpdateData(isRefresh);
		}
	}
}
