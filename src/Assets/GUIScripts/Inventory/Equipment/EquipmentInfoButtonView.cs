/*
 * Drives one button on the equipment info panel. The Inspector-set type picks both its caption and
 * its click action. Init stores the item and sets the caption. A click reads the shared
 * EquipmentDataManager selection to equip, to confirm unequipping, to open enhancing or gem
 * socketing, or to close. Most actions end in Hide, which closes the comparer popup and also the
 * equip popup unless the comparer is still showing.
 */
using drataTo.Utils;
using rot.main.datamanager;
using UnityEngine;

public class EquipmentInfoButtonView : MonoBehaviour {

	public EquipmentInfoButtonType type;

	/// <summary>
	/// OnDisable clears this, so Init must run again after each enable before a click on UNEQUIP,
	/// ENHANCE or ADD_GEM, which read it.
	/// </summary>
	private EquipmentCollectData equipmentCollectData;
	
	void Awake() {
		UIEventListener.Get(gameObject).onClick += ClickBtn;
	}

	void OnDisable() {
		equipmentCollectData = null;
	}
	
	public void Init(EquipmentCollectData equipmentCollectData) {
		this.equipmentCollectData = equipmentCollectData;
		UpdateButtonLabel();
	}

	private void ClickBtn(GameObject o) {
		EquipmentDataManager equipmentDataManager = Core.Service.Get<EquipmentDataManager>();
		// SELL has no case here; it only gets a caption in UpdateButtonLabel.
		switch (type) {
			case EquipmentInfoButtonType.EQUIP:
				EquipmentSelectData selectData = equipmentDataManager.GetSelectedData();
				Core.Service.Get<SignalManager>().setEquipEquipmentSignal.Dispatch(true);
				// The item in the hero's selected slot is found by indexing equipmentIDs with the
				// slot's enum value. The equip request is sent only when the slot is known and
				// holds an item.
				if (selectData.GetEquipmentSlot() != EquipmentSlot.UNKNOW) {
					HeroCollectData heroCollectData = Core.Service.Get<UserCollectData>().GetHeroCollectData(equipmentDataManager.GetTargetHero());
					EquipmentCollectData equipmentCollectData = Core.Service.Get<UserCollectData>().GetEquipmentCollectData(heroCollectData.equipmentIDs[((int)selectData.GetEquipmentSlot())]);
					if (equipmentCollectData != null) {
						Core.Service.Get<SignalManager>().sendEquipEquipmentSignal.Dispatch();
						return;
					}
				} 
				break;
			case EquipmentInfoButtonType.UNEQUIP:
				UnEquip();
				break;
			case EquipmentInfoButtonType.ENHANCE:
				Core.Service.Get<SignalManager>().changeEquipmentInventoryTabSignal.Dispatch(equipmentCollectData.GetEquipmentData().GetEquipmentType());
				Core.Service.Get<SignalManager>().selectMainEquipmentEnhanceSignal.Dispatch(equipmentCollectData.collectID);
				Hide();
				break;
			case EquipmentInfoButtonType.CLOSE:
				Hide();
				break;
		case EquipmentInfoButtonType.ADD_GEM:
			if (equipmentCollectData.HasGem()) {
				// Only socket 0 is read, matching the socket check in UpdateButtonLabel.
				GemCollectData gemCollectData = Core.Service.Get<UserCollectData>().GetGemCollectData(equipmentCollectData.GetCurrentGemAdded(0));
				// The selection is copied, so the popup keeps this slot and item even if the
				// manager's selection changes later.
				Core.Service.Get<SignalManager>().showSocketGemAddedInfoPopupSignal.Dispatch (new ShowSocketGemAddedInfoParameters (gemCollectData, new EquipmentSelectData(equipmentDataManager.GetSelectedData()), equipmentCollectData));
			} else {
				Core.Service.Get<SignalManager>().showSocketGemEquipPopupSignal.Dispatch (new ShowSocketGemEquipParameters (new EquipmentSelectData(equipmentDataManager.GetSelectedData()), equipmentCollectData, false));
			}
			Hide();
			break;
		}
	}

	private void UnEquip() {
		UnEquipEquipmentCost cost = Core.Service.Get<ConfigManager>().GetIEquipmentConfig().GetUnequipEquipmentCost(equipmentCollectData.GetEquipmentData().GetGrade());
		EquipmentDataManager equipmentDataManager = Core.Service.Get<EquipmentDataManager>();
			
		// The hero and slot are read from the manager when the player confirms, not when the popup
		// opens.
		EventDelegate callback = new EventDelegate(() => {
			Core.Service.Get<SignalManager>().sendHeroUnequipItemRequestSignal.Dispatch(new SendHeroUnequipItem(equipmentDataManager.GetTargetHero(), equipmentDataManager.GetSelectedData().GetEquipmentSlot()));
		});

		// A gem cost wins. With gem 0 and gold 500, the second note is formatted with "500"; with
		// gem 3, the first note is formatted with "3".
		string unequipNote = cost.gem > 0 ? LocalizationText.UNEQUIP_NOTE : Localization.Get ("UNEQUIP_NOTE_2");
		int unequipNumber = cost.gem > 0 ? cost.gem : cost.gold;
		string unequipContent = string.Format(unequipNote, unequipNumber.ToString());
			
		Core.Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(Utils.FirstLetterToUpper(LocalizationText.UNEQUIP.ToLower()), unequipContent, null, callback, LocalizationText.CANCEL.ToUpper(), LocalizationText.UNEQUIP.ToUpper()));
	}

	private void Hide() {
		GameObject compareObj = Core.Service.Get<GameStaticData>().GetCachePopup(typeof(EquipmentComparerPopup));
		// The equip popup is hidden only when the comparer popup was never cached or is inactive;
		// the comparer hide signal is sent in every case.
		if (compareObj == null || !NGUITools.GetActive(compareObj)) {
				Core.Service.Get<SignalManager>().hideEquipEquipmentPopupSignal.Dispatch ();
		}
		Core.Service.Get<SignalManager>().hideEquipmentComparerPopupSignal.Dispatch();
	}

	private void UpdateButtonLabel() {
		string label = string.Empty;
		switch (type) {
			case EquipmentInfoButtonType.EQUIP:
				label = LocalizationText.EQUIP.ToUpper();
				break;
			case EquipmentInfoButtonType.UNEQUIP:
				label = LocalizationText.UNEQUIP.ToUpper();
				break;
			case EquipmentInfoButtonType.CLOSE:
				label = LocalizationText.CLOSE.ToUpper();
				break;
			case EquipmentInfoButtonType.SELL:
				label = LocalizationText.SELL.ToUpper();
				break;
			case EquipmentInfoButtonType.ENHANCE:
				label = LocalizationText.ENHANCE.ToUpper();
				break;
			case EquipmentInfoButtonType.ADD_GEM:
				// ADD_GEM is shown only when socket 0 exists; otherwise the button is hidden and
				// its caption left empty.
				bool hasSocket = equipmentCollectData.HasSocket(0);
				NGUITools.SetActive(gameObject, hasSocket);
				if (!hasSocket) {
					break;
				}
				label = LocalizationText.ADD_GEM.ToUpper();
				
				if (equipmentCollectData.HasGem()) {
					label = LocalizationText.GEM_OPTION.ToUpper();
				}
				break;
		}
		// Writes to the first UILabel among the children, inactive ones included. It then
		// repositions the parent UITable so that showing or hiding buttons reflows the row.
		GetComponentsInChildren<UILabel>(true)[0].text = label;
		transform.parent.GetComponent<UITable>().Reposition();
	}
}
