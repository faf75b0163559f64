using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.sort;
using strange.extensions.mediation.impl;
using UnityEngine;

// (global: MainContext and the popups name it without rot.main.sort)
// The sorting panel over an inventory (InstantiateInventorySortingPanelCmd puts it under the popup's anchor).
// ChangeRule says what the inventory shows; the panel shows the tabs of that SortingSource (or those SetComparers
// gives), the tap on lb_current opens them, and a picked tab (ChangeInventorySortingTabsignal) sorts the list again.
public class InventorySortingPanelView : View
{
	public UILabel lb_current;
	public GameObject btn_open;
	public GameObject selectionContainer;
	public InventorySortingSelectionView[] selections;

	public AbstractInventoryView inventoryView;
	public SetupSortingParameter parameter;
	public GroupComparer current;

	private GameObject anchor;
	private GroupComparer[] comparers = new GroupComparer[0];

	public void Init(AbstractInventoryView inventoryView, GameObject anchor)
	{
		this.inventoryView = inventoryView;
		this.anchor = anchor;
		if (btn_open != null)
		{
			UIEventListener.Get(btn_open).onClick += ToggleSelection;
		}
		ShowSelection(false);
	}

	public void ChangeRule(SetupSortingParameter parameter)
	{
		this.parameter = parameter;
		InventorySortingTools tools = ScriptableObjectData.inventorySortingTools ?? (ScriptableObjectData.inventorySortingTools = ScriptableObject.CreateInstance<InventorySortingTools>());
		SetComparers(tools.GetGroupComparers(parameter.source));
	}

	public void SetComparers(GroupComparer[] comparers)
	{
		this.comparers = comparers ?? new GroupComparer[0];
		current = this.comparers.Length > 0 ? this.comparers[0] : null;
		ShowSelection(false);
		Refresh(parameter != null && parameter.comparer != null ? parameter.comparer : current);
	}

	public bool Has(GroupComparer comparer)
	{
		return System.Array.IndexOf(comparers, comparer) >= 0;
	}

	// A tab picked by the player.
	public void Sort(GroupComparer comparer)
	{
		if (!Has(comparer) || !NGUITools.GetActive(gameObject))
		{
			return;
		}
		current = comparer;
		ShowSelection(false);
		Refresh(comparer);
	}

	private void Refresh(CollectDataComparer comparer)
	{
		if (current != null)
		{
			current.team = parameter != null ? parameter.team : Purpose.UNDEFINED;
			if (lb_current != null)
			{
				lb_current.text = Localization.Get(current.localizeKey);
			}
		}
		if (parameter == null || inventoryView == null)
		{
			return;
		}
		Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(new ShowInventoryParameter(inventoryView, parameter.collectType, parameter.inventoryType, parameter.rule, comparer));
	}

	private void ToggleSelection(GameObject o)
	{
		ShowSelection(selectionContainer == null || !NGUITools.GetActive(selectionContainer));
	}

	private void ShowSelection(bool show)
	{
		if (selectionContainer != null)
		{
			NGUITools.SetActive(selectionContainer, show);
		}
		for (int i = 0; selections != null && i < selections.Length; i++)
		{
			if (show && i < comparers.Length)
			{
				selections[i].Show(comparers[i]);
			}
			else
			{
				selections[i].Hide();
			}
		}
	}
}
