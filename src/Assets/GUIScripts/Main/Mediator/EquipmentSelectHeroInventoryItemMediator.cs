/*
 * Makes each registered hero card refresh when the selected target hero changes, by wiring the
 * change signal straight to the view's UpdateData. OnDestroy detaches it through OnRemove.
 */
using rot.main.signals;
using strange.extensions.mediation.impl;

public class EquipmentSelectHeroInventoryItemMediator : Mediator {

	[Inject]
	public EquipmentSelectHeroInventoryItemView view { get; set; }

	[Inject]
	public OnChangeEquipmentSelectHeroSignal onChangeEquipmentSelectHeroSignal { get; set; }

	public override void OnRegister() {
		onChangeEquipmentSelectHeroSignal.AddListener(view.UpdateData);
	}

	public override void OnRemove() {
		onChangeEquipmentSelectHeroSignal.RemoveListener(view.UpdateData);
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
