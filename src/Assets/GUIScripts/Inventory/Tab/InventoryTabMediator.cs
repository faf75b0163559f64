using rot.main.signals;
using strange.extensions.mediation.impl;

// Turns a tap on a hero-and-item tab into OnClickInventoryTabSignal and lights the tab on ChangeInventoryTabSignal.
public class InventoryTabMediator : Mediator
{
	[Inject]
	public InventoryTabView view { get; set; }

	[Inject]
	public OnClickInventoryTabSignal onClickInventoryTabSignal { get; set; }

	[Inject]
	public ChangeInventoryTabSignal changeInventoryTabSignal { get; set; }

	public override void OnRegister()
	{
		view.onClick += onClickInventoryTabSignal.Dispatch;
		changeInventoryTabSignal.AddListener(view.OnChangeTab);
	}

	public override void OnRemove()
	{
		view.onClick -= onClickInventoryTabSignal.Dispatch;
		changeInventoryTabSignal.RemoveListener(view.OnChangeTab);
	}
}
