/*
 * Connects an equipment slot view to three signals: both selection-change signals go to
 * UpdateData, and the set-equip signal plays the slot's effect. OnRemove removes the same three
 * listeners, and OnDestroy calls it so they come off when the object is destroyed.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.view;

public class EquipmentSlotMediator : Mediator {

	[Inject]
	public EquipmentSlotView view { get; set; }

	[Inject]
	public OnChangeEquipmentSelectedSignal onChangeEquipmentSelectedSignal { get; set; }

	[Inject]
	public OnChangeEquipmentSlotSelectedSignal onChangeEquipmentSlotSelectedSignal { get; set; }

	[Inject]
	public OnSetEquipEquipmentSignal onSetEquipEquipmentSignal { get; set; }

	public override void OnRegister() {
		onChangeEquipmentSelectedSignal.AddListener(UpdateData);
		onChangeEquipmentSlotSelectedSignal.AddListener(UpdateData);
		onSetEquipEquipmentSignal.AddListener(view.PlayEffect);
	}

	public override void OnRemove() {
		onChangeEquipmentSelectedSignal.RemoveListener(UpdateData);
		onChangeEquipmentSlotSelectedSignal.RemoveListener(UpdateData);
		onSetEquipEquipmentSignal.RemoveListener(view.PlayEffect);
	}

	void OnDestroy() {
		OnRemove();
	}

	private void UpdateData() {
	}
}
