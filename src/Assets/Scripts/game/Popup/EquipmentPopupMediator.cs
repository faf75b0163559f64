/*
 * Connects three signals to the equipment popup: state changes refresh the state widgets and
 * inventory, tab changes switch the tab, and hero selection changes redraw the current tab.
 * OnRemove detaches the same three handlers. OnDestroy calls OnRemove so the view's methods do not
 * stay registered as listeners after the mediator is destroyed.
 */
using rot.main.signals;
using strange.extensions.mediation.impl;

public class EquipmentPopupMediator : Mediator
{
	[Inject]
	public EquipmentPopup view { get; set; }
	
	[Inject]
	public ChangeEquipmentInventoryTabSignal changeEquipmentInventoryTabSignal { get; set; }

	[Inject]
	public OnChangeEquipmentInventoryStateSignal onChangeEquipmentInventoryStateSignal { get; set; }

	[Inject]
	public OnChangeEquipmentSelectHeroSignal onChangeEquipmentSelectHeroSignal { get; set; }

	public override void OnRegister ()
	{
		onChangeEquipmentInventoryStateSignal.AddListener(view.ShowInventoryState);
		changeEquipmentInventoryTabSignal.AddListener(view.ShowInventoryWithTab);
		onChangeEquipmentSelectHeroSignal.AddListener(view.UpdateData);
	}
	
	public override void OnRemove ()
	{
		onChangeEquipmentInventoryStateSignal.RemoveListener(view.ShowInventoryState);
		changeEquipmentInventoryTabSignal.RemoveListener(view.ShowInventoryWithTab);
		onChangeEquipmentSelectHeroSignal.RemoveListener(view.UpdateData);
	}

	private void OnDestroy ()
	{
		OnRemove();
	}
}
