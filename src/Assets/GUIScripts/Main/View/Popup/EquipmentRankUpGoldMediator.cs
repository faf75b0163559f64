/*
 * Refreshes the rank-up gold view whenever the enhance view update signal fires; OnDestroy
 * detaches the listener via OnRemove.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;
using UnityEngine;

public class EquipmentRankUpGoldMediator : Mediator {

	[Inject]
	public EquipmentRankUpGoldView view { get; set; }

	[Inject]
	public UpdateEnhanceViewSignal updateEnhanceViewSignal { get; set; }

	public override void OnRegister() {
        updateEnhanceViewSignal.AddListener(view.UpdateData);
	}

	public override void OnRemove() {
        updateEnhanceViewSignal.RemoveListener(view.UpdateData);
    }

	void OnDestroy() {
        OnRemove();
    }
}
