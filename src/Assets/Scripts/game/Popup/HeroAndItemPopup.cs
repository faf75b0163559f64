/*
 * Runs the hero and scroll inventory screen beside a team view for the current team. Awake builds
 * the resource, team, sorting and sell panels by signal, links the team view to the inventory's
 * center point, and observes team changes. Show activates the popup and, at the end of the frame,
 * dispatches the tab signal, which leads to ShowInventoryWithTab configuring the sorting and sell
 * panels for heroes or combine scrolls. The team, hero rule, hero comparer and panel parameters
 * are virtual, so subclasses can change which team and heroes are shown.
 */
using System.Collections;
using drataTo.Utils;
using rot.main.datamanager;
using rot.main.sort;
using UnityEngine;

public class HeroAndItemPopup : BasePopup, Observer<UserTeam>
{
	public UITexture bg;
	private InventoryTabType curTab;
	public NormalInventoryView NormalInventory;

	private InventoryTabView[] tabViews;
	public UIWidget teamContainer;
	public GameObject sortContainer;
	public GameObject sellContainer;
	private InventorySortingPanelView sortingPanelView;
	private InventorySellPanelView SellPanelView;
	
	[HideInInspector]
	public TeamView teamView;

	protected override void Awake ()
	{
		base.Awake ();

		InitTab();

		Core.Service.Get<SignalManager> ().instantiateUserResourcesPanelSignal.Dispatch (GetInstantiateUserResourcesPanelParameter ());
		Core.Service.Get<SignalManager> ().instantiateTeamViewSignal.Dispatch (GetInstantiateTeamViewParameter ());

		Core.Service.Get<SignalManager>().instantiateInventorySortingPanelSignal.Dispatch(NormalInventory, sortContainer);
		Core.Service.Get<SignalManager>().instantiateInventorySellPanelSignal.Dispatch(SellSource.HERO_AND_SCROLL_POPUP, sellContainer);

		teamView = GetComponentInChildren<TeamView> ();
		sortingPanelView = GetComponentInChildren<InventorySortingPanelView>();
		SellPanelView = GetComponentInChildren<InventorySellPanelView>();

		// The team view shares the inventory's center point; this line must follow the lookups,
		// which rely on the signals above having created the panels.
		teamView.inventoryCenterPoint = NormalInventory.inventoryCenterPoint;

		RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = delegate(Texture texture) { bg.mainTexture = texture; };
		Core.Service.Get<RotTextureTools> ().GetTexture (RotTextureTools.BG_HERO_AND_ITEM, onGetTextureSuccess);

		// Registers this popup for scenario team changes; OnDestroy removes the registration.
		Core.Service.Get<UserTeam> ().AddObserver (this, UpdateType.CHANGE_SCENARIO_TEAM.GetHashCode ());
	}

	protected override void OnDestroy()
	{
		base.OnDestroy ();
		Core.Service.Get<UserTeam> ().RemoveObserver (this);
	}
	
	protected virtual InstantiateTeamViewParameter GetInstantiateTeamViewParameter ()
	{
		return new InstantiateTeamViewParameter (
			teamContainer.gameObject,
			GetTeam(),
			TeamViewType.SCENARIO,
			true
		);
	}
	
	protected virtual InstantiateUserResourcesPanelParameter GetInstantiateUserResourcesPanelParameter ()
	{
		EventDelegate hero_item_return = new EventDelegate (delegate
		{
			BackPopup ();
		});
		return new InstantiateUserResourcesPanelParameter (
			gameObject,
			new UpdateType[] {
				UpdateType.DUNGEON_KEY, 
				UpdateType.GOLD, 
				UpdateType.GEM
			},
			LocalizationText.HERO_AND_ITEM,
			hero_item_return
		);
	}
	
	protected override void onEnable()
	{
		base.onEnable();

		// Each enable records the current team as heroInfoTeamID in GameStaticData.
		Core.Service.Get<GameStaticData>().heroInfoTeamID = GetTeam();
		Core.Service.Get<TutorialManager>().Dispatch(TutorialKey.HERO_ITEM);
	}

	private void InitTab()
	{
		tabViews = GetComponentsInChildren<InventoryTabView>();
		for (int i = 0; i < tabViews.Length; i++)
		{
			// Tab types come from child order, so the i-th InventoryTabView must match enum value
			// i. Without a true argument, inactive children are not returned and do not count.
			InventoryTabType tab = (InventoryTabType) i;
			tabViews[i].Init(tab);
		}
	}

	public void Show(InventoryTabType tab)
	{
		NGUITools.SetActive(gameObject, true);

		teamView.OnChangeTab(GetTeam());

		RotCoroutiner.StartCoroutine(DelayShow(tab));
	}

	private IEnumerator DelayShow(InventoryTabType tab)
	{
		// The tab is stored and signalled only at the end of the frame after activation.
		yield return new WaitForEndOfFrame();
		curTab = tab;
		Core.Service.Get<SignalManager>().changeInventoryTabSignal.Dispatch(tab);
	}

	public void ShowInventoryWithTab(InventoryTabType tab)
	{
		curTab = tab;
		// While the popup is hidden, only curTab changes; the panels are set up only when it is
		// active.
		if (NGUITools.GetActive(gameObject))
		{
			switch (tab)
			{
				case InventoryTabType.HERO:
					// The hero tab passes the team and the comparer, both of which subclasses can
					// override; the scroll tab uses a fixed scroll rule and no team.
					sortingPanelView.ChangeRule(new SetupSortingParameter(SortingSource.NORMAL_INVENTORY_HERO, GetHeroRule(), CollectType.HERO, InventoryType.HERO_AND_SCROLL, GetTeam(), GetHeroComparer()));
					SellPanelView.Setup(CollectType.HERO);
					break;
				case InventoryTabType.SCROLL:
					sortingPanelView.ChangeRule(new SetupSortingParameter(SortingSource.NORMAL_INVENTORY_SCROLL, new DefaultGetScrollCollectDataRule(), CollectType.COMBINE_SCROLL, InventoryType.HERO_AND_SCROLL));
					SellPanelView.Setup(CollectType.COMBINE_SCROLL);
					break;
			}
		}
	}

	public void CheckInventoryTabClick(InventoryTabType tab)
	{
		// Clicking the current tab, or clicking while the popup is hidden, sends nothing.
		if (curTab != tab && NGUITools.GetActive(gameObject))
		{
			curTab = tab;
			Core.Service.Get<SignalManager>().changeInventoryTabSignal.Dispatch(tab);
		}
	}

	public void ShowInfoView()
	{
		ShowInventoryWithTab(curTab);
	}

	protected virtual Purpose GetTeam()
	{
		Purpose teamID = Core.Service.Get<UserData> ().dungeonTeamID;
		return teamID;
	}
	
	public InventoryTabType GetCurInventoryType()
	{
		return curTab;
	}

	public void UpdateObserver(UserTeam subcriber, int type)
	{
		// A scenario team change while the popup is visible switches to the hero tab, even when
		// the scroll tab was selected.
		if (type == UpdateType.CHANGE_SCENARIO_TEAM.GetHashCode() && NGUITools.GetActive(gameObject))
		{
			ShowInventoryWithTab(InventoryTabType.HERO);
		}
	}

	protected virtual IGetCollectDataRule GetHeroRule()
	{
		return new DefaultGetCollectDataRule();
	}

	protected virtual CollectDataComparer GetHeroComparer()
	{
		return null;
	}
}
