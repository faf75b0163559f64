/*
 * Routes the hide signal to the info popup's Hide while the mediator is registered. OnDestroy
 * calls OnRemove so the listener is detached when the object is destroyed.
 */
using strange.extensions.mediation.impl;
using rot.main.view;
using rot.main.signals;

public class EquipmentInfoPopupMediator : Mediator {

	[Inject]
	public EquipmentInfoPopup view { get; set; }

	[Inject]
	public HideEquipmentInfoPopupSignal hideSignal { get; set; }

	[Inject]
	public SendEquipmentSellSignal sendEquipmentSellSignal { get; set; }

	public override void OnRegister() {
       hideSignal.AddListener(Hide);
	}

	public override void OnRemove() {
        hideSignal.RemoveListener(Hide);
    }

	void OnDestroy() {
        OnRemove();
    }

	void Hide() {
		view.Hide();
	}
}
