/*
 * Lets the player pick a gem from the inventory to put into socket 0 of an equipment piece. Show
 * chooses between two layouts. Normal mode shows the equipment info, with a confirm popup for the
 * picked gem. Replace mode shows the current gem beside an empty slot, with a blocking button that
 * shows a tooltip until a gem is picked. SocketGemEquipPopupMediator sends selections to
 * ShowSelectedToEquip and insert or replace successes to OnSetGemSuccess, which reopens the
 * comparer and exits. The gem inventory state is EQUIP while the popup is used and NONE after
 * QuitEquip.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using rot.main.datamanager;
using drataTo.Utils.Core;

public class SocketGemEquipPopup : BasePopup {
	public rot.main.view.EquipmentInfoPopup equipmentPopup;
	public SocketGemInventoryView inventoryView;
	public SocketGemInfoPopup gemEquipConfirmPopup;
	public SocketGemInfoPopup currentAddedGem, newSelectedGem;

	public UILabel lbEquip;
	
	public GameObject sortContainer, replaceGemContainer, emptyNewGemContainer;
	
	public GameObject[] btnConfirm;
	public GameObject[] btn_close;
	public GameObject btnBlockConfirm;
	public GameObject equipMask;

	EquipmentSelectData equipmentSelectData;
	EquipmentCollectData equipment;
	private InventorySortingPanelView sortingPanelView;

	/// <summary>
	/// This flag is set in Show and decides the layout in Show and in ShowSelectedToEquip.
	/// </summary>
	bool isReplace;

	protected override void Awake() {
		base.Awake();
		// This replaces any inventoryView assigned in the inspector with the first one found among
		// the children.
		inventoryView = GetComponentInChildren<SocketGemInventoryView>();
        Service.Get<SignalManager>().instantiateInventorySortingPanelSignal.Dispatch(inventoryView,sortContainer);
		// This finds the sorting panel only if the dispatch above has already placed it under this
		// popup.
		sortingPanelView = GetComponentInChildren<InventorySortingPanelView>();
		
		for (int i = 0; i < btnConfirm.Length; i++) {
			UIEventListener.Get(btnConfirm[i]).onClick += Confirm;
		}
		
		for (int i = 0; i < btn_close.Length; i++) {
			UIEventListener.Get(btn_close[i]).onClick += Hide;
		}

		UIEventListener.Get (btnBlockConfirm).onClick += BlockConfirm;
	}

	public void Show(ShowSocketGemEquipParameters param) {
		NGUITools.SetActive (gameObject, true);
		equipmentSelectData = param.equipmentSelectData;
		equipment = param.equipmentCollectData;
		isReplace = param.isReplace;
		if (isReplace) {
			equipmentPopup.Hide();
			NGUITools.SetActive(replaceGemContainer, true);
			NGUITools.SetActive(emptyNewGemContainer, true);
			NGUITools.SetActive(btnBlockConfirm, true);
			// Replace mode always works on socket 0 of the equipment.
			GemCollectData currentGem = Service.Get<UserCollectData>().GetGemCollectData(equipment.GetCurrentGemAdded(0));
			currentAddedGem.Show(currentGem, null);
			newSelectedGem.Hide();
		} else {
			equipmentPopup.Show(equipment, null);
			NGUITools.SetActive(replaceGemContainer, false);
		}

		lbEquip.text = string.Empty;
		gemEquipConfirmPopup.Hide ();
		ShowGemInventory ();
	}

	public void ShowSelectedToEquip (GemCollectData selectedGem) {
		if (isReplace) {
			NGUITools.SetActive(emptyNewGemContainer, false);
			NGUITools.SetActive(btnBlockConfirm, false);
			GemData data = Service.Get<UserCollectData>().GetGemCollectData(equipment.GetCurrentGemAdded(0)).GetData();
			// The first value of the comparison compares the main stat; the second compares
			// options.
			newSelectedGem.Show(selectedGem, Comparer(selectedGem.GetData(), data));
		} else {
			string gemName = Utils.GetSocketGemName(selectedGem.GetData().stats);
			// The confirm prompt names the picked gem by its stats.
			lbEquip.text = string.Format(LocalizationText.DO_YOU_WANT_TO_EQUIP_SOCKET_GEM, gemName);
			gemEquipConfirmPopup.Show (selectedGem, null);
		}
	}

	public void OnSetGemSuccess () {
        Service.Get<SignalManager>().showEquipmentComparerPopupSignal.Dispatch(equipmentSelectData);
		// QuitEquip resets the inventory state to NONE, hides equipMask and hides this popup.
		QuitEquip();
	}

	private void QuitEquip() {
		Service.Get<SocketGemDataManager>().SetSocketGemInventoryState(SocketGemInventoryState.NONE);
		NGUITools.SetActive(equipMask, false);
		Hide();
	}

	private void Hide(GameObject o) {
		QuitEquip();
	}

	private void Confirm(GameObject o) {
		SetGemToEquipment();
	}

	private void BlockConfirm(GameObject o) {
        Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.REPLACE_GEM_NEEDED_SELECT_FIRST, Vector3.zero, btnBlockConfirm, 0));
	}

	private void ShowGemInventory() {
		Service.Get<SocketGemDataManager> ().SetSocketGemInventoryState (SocketGemInventoryState.EQUIP);
		// The inventory is filtered to the gem type allowed for this equipment's type and grouped
		// by gem grade only.
		sortingPanelView.ChangeRule(new rot.main.sort.SetupSortingParameter(rot.main.sort.SortingSource.EQUIPMENT_INVENTORY, GetCollectDataRule(), CollectType.SOCKET_GEM, InventoryType.SOCKET_GEM, Purpose.UNDEFINED));
		sortingPanelView.SetComparers(new rot.main.sort.GroupComparer[] {
			ScriptableObjectData.inventorySortingTools.GetGroupComparerById("SOCKET_GEM_GRADE")
		});
	}

	private void SetGemToEquipment() {
		// The gem used is whichever one the SocketGemDataManager currently has selected, not the
		// one passed to ShowSelectedToEquip.
		SocketGemSelectData data = Service.Get<SocketGemDataManager> ().GetSelectedData ();
		// HasGem decides between a replace request and an insert request. Both target socket 0,
		// though the two constructors take their arguments in a different order.
		if (equipment.HasGem ()) {
            Service.Get<SignalManager>().sendReplaceSocketGemSignal.Dispatch(new rot.net.model.send.SendReplaceSocketGem(equipment.collectID, 0, data.GetGemSelect()));
		} 
		else {
            Service.Get<SignalManager>().sendInsertSocketGemToEquipmentSignal.Dispatch(new rot.net.model.send.SendInsertSocketGemToEquipment(equipment.collectID, data.GetGemSelect(), 0));
		}
	}

	private IGetCollectDataRule GetCollectDataRule() {
        rot.config.GemType gemType = Service.Get<ConfigManager>().GetGemConfig().GetRuleByEquipment(equipment.GetEquipmentData().GetEquipmentType()).gemType;
		return  new GetGemCollectDataRule((int)gemType);
	}

	/// <summary>
	/// Returns null if either gem's data is missing. Otherwise each entry follows the usual sign
	/// convention: negative, zero or positive. For example, a first-property value of 12 against 9
	/// gives result[0] = 1.
	/// </summary>
	private int[] Comparer(GemData data1, GemData data2) {
		int[] result = new int[2];
		if (data1 == null || data2 == null) {
			return null;
		}
		result[0] = EquipmentTools.GetPropertiesInfo(data1.stats)[0].value.CompareTo(EquipmentTools.GetPropertiesInfo(data2.stats)[0].value);
		result[1] = data1.CompareOption(data2);
		return result;
	}
}
