/*
 * Refreshes the target-hero popup when the selected hero changes. The active check in UpdateData
 * skips the refresh while the popup is hidden. OnDestroy detaches the listener through OnRemove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.view;

public class EquipmentSelectTargetHeroPopupMediator : Mediator {
	
	[Inject]
	public EquipmentSelectTargetHeroPopup view { get; set; }

	[Inject]
	public OnChangeEquipmentSelectHeroSignal onChangeEquipmentSelectHeroSignal { get; set; }

	public override void OnRegister() {
		onChangeEquipmentSelectHeroSignal.AddListener(UpdateData);
	}

	public override void OnRemove() {
		onChangeEquipmentSelectHeroSignal.RemoveListener(UpdateData);
	}

	void OnDestroy() {
		OnRemove();
	}

	private void UpdateData() {
		if (NGUITools.GetActive(gameObject)) {
			view.UpdateData();
		}
	}
}
