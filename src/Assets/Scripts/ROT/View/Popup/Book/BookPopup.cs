using drataTo.Utils.Core;
using rot.net;
using rot.main.datamanager;
using UnityEngine;

// The hero book: every hero of the game, the ones the player never had masked. Tabs pick the heroes of one class
// (ChangeHeroBookTabSignal: the collect type and the main class, empty for all); a card opens the hero's preview.
public class BookPopup : BasePopup
{
	public GameObject btnClose;
	public UILabel lbCount;

	private BookInventoryView inventoryView;
	private CollectType collectType = CollectType.HERO;
	private string mainClass = string.Empty;

	protected override void Awake()
	{
		base.Awake();
		inventoryView = GetComponentInChildren<BookInventoryView>();
		UIEventListener.Get(btnClose).onClick += Hide;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		ChangeTab(CollectType.HERO, string.Empty);
	}

	public void ChangeTab(CollectType collectType, string mainClass)
	{
		this.collectType = collectType;
		this.mainClass = mainClass ?? string.Empty;
		Reshow();
	}

	public void Reshow()
	{
		if (!NGUITools.GetActive(gameObject))
		{
			return;
		}
		inventoryView.isSavePoint = true;
		Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(new ShowInventoryParameter(inventoryView, collectType, InventoryType.BOOK,
			new BookClassRule(mainClass), new BookDataComparer(collectType)));
		HeroBookData book = Service.Get<UserData>().heroBookData;
		int owned = 0;
		for (int i = 0; i < inventoryView.collectdata.Count; i++)
		{
			if (book.HasHero(inventoryView.collectdata[i].ID))
			{
				owned++;
			}
		}
		lbCount.text = owned + "/" + inventoryView.collectdata.Count;
	}

	private class BookClassRule : IGetCollectDataRule
	{
		private readonly string mainClass;

		public BookClassRule(string mainClass)
		{
			this.mainClass = mainClass;
		}

		public bool IsSuitableConditions(ICollectData collectData)
		{
			if (string.IsNullOrEmpty(mainClass) || collectData.collectType != CollectType.HERO)
			{
				return true;
			}
			HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(collectData.ID);
			return stats != null && stats.mainClass == mainClass;
		}
	}
}
