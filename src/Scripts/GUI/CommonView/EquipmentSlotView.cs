/*
 * Drives one equipment slot in the selection mask. The slot enables its collider and shows a copy
 * of the hero's matching equipment view only when the selected item fits it. It shows a circling
 * particle effect when the selection is marked for use. A click dispatches the slot choice, plus
 * an equip request when an item is selected and marked for use.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.uiview;

public class EquipmentSlotView : strange.extensions.mediation.impl.View
{
	public EquipmentSlot slot = EquipmentSlot.UNKNOW;		

	ParticleRunAroundFx particleRunAroundFx;
	GameObject clone;

	void Awake()
	{
		particleRunAroundFx = Utils.SpawnParticleRunAroundFx(gameObject);
		particleRunAroundFx.Setup(gameObject, 0.6f, true, 0.025f, 0.05f);
		UIEventListener.Get(gameObject).onClick += Click;
	}

	public void UpdateData()
	{
		// With the collider disabled the slot can't be clicked while the selected item doesn't fit
		// it.
		bool active = Active();
		collider.enabled = active;

		ClearClone();
		if(active)
			Clone();
	}

	void ClearClone()
	{
		if(clone != null)
			Destroy(clone);
	}

	void Clone()
	{
		GameObject cache = Service.Get<GameStaticData>().GetCachePopup(typeof(EquipmentPopup));
		EquipmentPopup popup = cache.GetComponent<EquipmentPopup>();
		EquipmentView[] arrViews = popup.wg_hero.GetComponentsInChildren<EquipmentView>(true);
		// The slot's enum value is used directly as the index into the hero's equipment views, so
		// enum order and child order have to agree.
		clone = Utils.CloneObjectClearComponent(gameObject, arrViews[(int)slot].gameObject);
	}

	public void PlayEffect()
	{
		if(!NGUITools.GetActive(gameObject))
			return;
		bool active = Active() && Service.Get<EquipmentDataManager>().GetSelectedData().IsUse();
		NGUITools.SetActive(particleRunAroundFx.gameObject, active);
		if(active)
			particleRunAroundFx.Play();
	}

	public void DisableEffect()
	{
		NGUITools.SetActive(particleRunAroundFx.gameObject, false);
	}

	void Click(GameObject o)
	{
		if(Active()){
			Service.Get<SignalManager>().sendChangeEquipmentSlotSelectedSignal.Dispatch(slot);
			EquipmentDataManager equipmentDataManager = Service.Get<EquipmentDataManager>();			
			EquipmentSelectData selectData = equipmentDataManager.GetSelectedData();
			if (selectData.GetEquipmentSelect() != -1 && selectData.IsUse())
				Service.Get<SignalManager>().sendEquipEquipmentSignal.Dispatch();
		}
	}

	bool Active()
	{
		EquipmentSelectData selectData = Service.Get<EquipmentDataManager>().GetSelectedData();
		int selectID = selectData.GetEquipmentSelect();
		if(selectID != -1){
			EquipmentCollectData collectData = Service.Get<UserCollectData>().GetEquipmentCollectData(selectID);
			EquipmentData data = collectData.GetEquipmentData();
			// Fit is a substring test on names: the slot's enum name must contain the item type's
			// name. With no selection (-1) nothing fits.
			return slot.ToString().Contains(data.GetEquipmentType().ToString());
		}
		return false;
	}
}
