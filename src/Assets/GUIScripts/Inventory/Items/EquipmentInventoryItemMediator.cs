using rot.main.signals;
using strange.extensions.mediation.impl;

// An equipment card shows again whether it is picked when the inventory's state or the picks change.
public class EquipmentInventoryItemMediator : Mediator
{
	[Inject]
	public EquipmentInventoryItemView view { get; set; }

	[Inject]
	public OnChangeEquipmentInventoryStateSignal onChangeEquipmentInventoryStateSignal { get; set; }

	[Inject]
	public OnChangeEquipmentSelectedSignal onChangeEquipmentSelectedSignal { get; set; }

	[Inject]
	public UpdateEnhanceMaterialViewSignal updateEnhanceMaterialViewSignal { get; set; }

	[Inject]
	public StartMultiSellSignal startMultiSellSignal { get; set; }

	[Inject]
	public CancelMultiSellSignal cancelMultiSellSignal { get; set; }

	public override void OnRegister()
	{
		onChangeEquipmentInventoryStateSignal.AddListener(view.RefreshSelected);
		onChangeEquipmentSelectedSignal.AddListener(view.RefreshSelected);
		updateEnhanceMaterialViewSignal.AddListener(view.RefreshSelected);
		startMultiSellSignal.AddListener(OnStartMultiSell);
		cancelMultiSellSignal.AddListener(view.RefreshSelected);
	}

	public override void OnRemove()
	{
		onChangeEquipmentInventoryStateSignal.RemoveListener(view.RefreshSelected);
		onChangeEquipmentSelectedSignal.RemoveListener(view.RefreshSelected);
		updateEnhanceMaterialViewSignal.RemoveListener(view.RefreshSelected);
		startMultiSellSignal.RemoveListener(OnStartMultiSell);
		cancelMultiSellSignal.RemoveListener(view.RefreshSelected);
	}

	private void OnStartMultiSell(CollectType collectType)
	{
		view.RefreshSelected();
	}

	private void OnDestroy()
	{
		OnRemove();
	}
}
