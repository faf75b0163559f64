using rot.main.signals;
using strange.extensions.mediation.impl;

// Turns a tap on an equipment tab into ChangeEquipmentInventoryTabSignal and lights the tab that is shown.
public class EquipmentInventoryTabMediator : Mediator
{
	[Inject]
	public EquipmentInventoryTabView view { get; set; }

	[Inject]
	public ChangeEquipmentInventoryTabSignal changeEquipmentInventoryTabSignal { get; set; }

	public override void OnRegister()
	{
		view.onClick += changeEquipmentInventoryTabSignal.Dispatch;
		changeEquipmentInventoryTabSignal.AddListener(view.OnChangeTab);
	}

	public override void OnRemove()
	{
		view.onClick -= changeEquipmentInventoryTabSignal.Dispatch;
		changeEquipmentInventoryTabSignal.RemoveListener(view.OnChangeTab);
	}
}
