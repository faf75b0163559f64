/*
 * Holds one equipment selection: a slot, a chosen equipment collect ID and an in-use flag, with
 * UNKNOW and -1 as the unset defaults. The copy constructor gives a snapshot that later setter
 * calls on the source don't change.
 */
using UnityEngine;

public class EquipmentSelectData {

	private bool isUse;
	private EquipmentSlot slot = EquipmentSlot.UNKNOW;
	/// <summary>
	/// Stays -1 until a constructor or SetEquipmentSelected sets it.
	/// </summary>
	private int equipmentSelectId = -1;

	public EquipmentSelectData() {}

	public EquipmentSelectData(EquipmentSlot slot) {
		this.slot = slot;
	}

	public EquipmentSelectData(EquipmentSlot slot, int equipmentCollectID, bool isUse) {
		this.slot = slot;
		this.equipmentSelectId = equipmentCollectID;
		this.isUse = isUse;
	}

	public EquipmentSelectData(int equipmentCollectID) {
		this.equipmentSelectId = equipmentCollectID;
	}

	public EquipmentSelectData(EquipmentSelectData source) {
		this.slot = source.slot;
		this.equipmentSelectId = source.equipmentSelectId;
		this.isUse = source.isUse;
	}

	public void SetSelectSlot(EquipmentSlot slot) {
		this.slot = slot;
	}

	public EquipmentSlot GetEquipmentSlot() {
		return slot;
	}
	
	public void SetEquipmentSelected(int equipmentCollectID) {
		equipmentSelectId = equipmentCollectID;
	}

	public int GetEquipmentSelect() {
		return equipmentSelectId;
	}
	
	public void SetUse(bool isUse) {
		this.isUse = isUse;
	}

	public bool IsUse() {
		return isUse;
	}

	/// <summary>
	/// Joins the three fields with underscores, for example "UNKNOW_-1_False" for a fresh instance.
	/// </summary>
	public string ToString() {
		return slot + "_" + equipmentSelectId + "_" + isUse;
	}
}
