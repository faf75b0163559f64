/*
 * Runs the equipment inventory screen: it builds the shared resource, sorting and sell panels,
 * loads the background, and keeps the sorting panel's rule in step with the current tab and the
 * equipment inventory state. The mediator calls ShowInventoryWithTab on tab changes,
 * ShowInventoryState on state changes and UpdateData on hero selection changes. Each of these ends
 * in UpdateInventory, which picks the collect and inventory types and hands the sorting panel a
 * rule from GetCollectDataRule. The state lives in EquipmentDataManager and is reset to EQUIP on
 * Start and on each enable.
 */
using drataTo.Utils;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.sort;
using UnityEngine;

public class EquipmentPopup : BasePopup
{
	public UITexture bg;
	public GameObject wg_hero;
	public GameObject wg_enhance;
	public GameObject sortContainer;
	public GameObject sellContainer;
	
	private EquipmentInventoryView inventoryView;
	private EquipmentInventoryTabView[] tabView;
	
	private InventorySortingPanelView sortingPanelView;
	private InventorySellPanelView SellPanelView;
	private EquipmentType curTab;
	
	protected override void Awake ()
	{
		base.Awake ();
		
		inventoryView = GetComponentInChildren<EquipmentInventoryView> ();
		InitTab();
		
		// The back button in the resource panel steps back through BackPopup.
		EventDelegate hero_item_return = new EventDelegate (delegate
		{
			BackPopup ();
		});
		Core.Service.Get<SignalManager> ().instantiateUserResourcesPanelSignal.Dispatch (
			new InstantiateUserResourcesPanelParameter (
				gameObject,
				new UpdateType[] {
					UpdateType.GOLD,
					UpdateType.GEM
				},
				LocalizationText.EQUIPMENT,
				hero_item_return
			));

		// These panels are created by signal under the given containers and fetched below with
		// GetComponentInChildren, so they must exist under this object by the time those lookups
		// run.
		Core.Service.Get<SignalManager>().instantiateInventorySortingPanelSignal.Dispatch(inventoryView, sortContainer);
		Core.Service.Get<SignalManager>().instantiateInventorySellPanelSignal.Dispatch(SellSource.EQUIPMENT_POPUP, sellContainer);
		
		// The background arrives through a callback that sets the texture once loading succeeds.
		RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = delegate(Texture texture) { bg.mainTexture = texture; };
		Core.Service.Get<RotTextureTools> ().GetTexture (RotTextureTools.BG_HERO_AND_ITEM, onGetTextureSuccess);

		sortingPanelView = GetComponentInChildren<InventorySortingPanelView>();
		SellPanelView = GetComponentInChildren<InventorySellPanelView>();
		// The sell panel starts on equipment; UpdateInventory switches it to socket gems when that
		// tab is chosen.
		SellPanelView.Setup(CollectType.EQUIPMENT);
	}

	protected override void Start()
	{
		base.Start();		
		Core.Service.Get<SignalManager>().changeEquipmentInventoryStateSignal.Dispatch(EquipmentInventoryState.EQUIP);
	}

	protected override void onEnable()
	{
		base.onEnable();
		
		Core.Service.Get<SignalManager>().changeEquipmentInventoryStateSignal.Dispatch(EquipmentInventoryState.EQUIP);	

		// The tutorial dispatch waits one frame after enable.
		RotCoroutiner.StartCoroutine(DelayDispatch());
	}

	private System.Collections.IEnumerator DelayDispatch()
	{
		yield return null;
		Core.Service.Get<TutorialManager> ().Dispatch (TutorialKey.EQUIP_EQUIPMENT_POPUP);
	}
	
	protected override void OnDestroy ()
	{
		base.OnDestroy ();
	}

	private void InitTab()
	{
		// Tab views are typed by their order in the hierarchy, so at least three must exist: first
		// weapon, then armor, then accessory.
		tabView = GetComponentsInChildren<EquipmentInventoryTabView>(true);

		tabView[0].Init(EquipmentType.WEAPON);
		tabView[1].Init(EquipmentType.ARMOR);
		tabView[2].Init(EquipmentType.ACCESSORY);
	}

	private void ShowTab()
	{
		for(int i = 0; i < tabView.Length; i++)
		{
			// Each tab view is told that the active tab is WEAPON.
			tabView[i].OnChangeTab(EquipmentType.WEAPON);
		}
	}

	public void Show()
	{
		NGUITools.SetActive (gameObject, true);

		ShowTab();
	}

	public void UpdateData() {
		ShowInventoryWithTab(curTab);
	}

	public void ShowInventoryWithTab(EquipmentType tabType)
	{
		curTab = tabType;
		UpdateInventory();
	}
	
	public void ShowInventoryState()
	{
		EquipmentInventoryState state = Core.Service.Get<EquipmentDataManager>().GetEquipmentInventoryState();

		// Only EQUIP and ENHANCE swap the hero and enhance widgets; any other state leaves them as
		// they are but still refreshes the inventory.
		switch(state)
		{
			case EquipmentInventoryState.EQUIP:
			{
				NGUITools.SetActive(wg_enhance, false);
				if(!NGUITools.GetActive(wg_hero))
				{
					NGUITools.SetActive(wg_hero, true);
				}
			}
			break;
			case EquipmentInventoryState.ENHANCE:
			{
				NGUITools.SetActive(wg_hero, false);
				if(!NGUITools.GetActive(wg_enhance))
				{
					NGUITools.SetActive(wg_enhance, true);
				}
			}
			break;
		}
		
		UpdateInventory();
	}

	private void UpdateInventory()
	{
		CollectType collectType;
		InventoryType inventoryType;
		
		switch (curTab)
		{
			// The socket gem tab also resets the socket gem inventory state to NONE before gems
			// are listed.
			case EquipmentType.SOCKET_GEM:
				collectType = CollectType.SOCKET_GEM;
				inventoryType = InventoryType.SOCKET_GEM;
				Core.Service.Get<SocketGemDataManager> ().SetSocketGemInventoryState (SocketGemInventoryState.NONE);
				SellPanelView.Setup(CollectType.SOCKET_GEM);
				break;
			default:
				collectType = CollectType.EQUIPMENT;
				inventoryType = InventoryType.EQUIPMENT;
				SellPanelView.Setup(CollectType.EQUIPMENT);
				break;
		}
		sortingPanelView.ChangeRule(new SetupSortingParameter(SortingSource.EQUIPMENT_INVENTORY, GetCollectDataRule(), collectType, inventoryType));
	}
	
	private IGetCollectDataRule GetCollectDataRule()
	{
		EquipmentDataManager gm = Core.Service.Get<EquipmentDataManager>();
		EquipmentInventoryState state = gm.GetEquipmentInventoryState();
		// The enhance state takes precedence over the tab and builds an enhance rule from the
		// current tab and the main equipment held by the manager. Otherwise the tab chooses
		// between the gem rule and the equipment rule.
		switch (state)
		{
			case EquipmentInventoryState.ENHANCE:
				return new GetEquipmentEnhanceRule(curTab, gm.GetEquipmentMain());
			default:
				switch (curTab)
				{
					case EquipmentType.SOCKET_GEM:
						return new GetGemCollectDataRule();
					default:
						return new GetEquipmentCollectDataRule(curTab);
				}
		}
	}
}
