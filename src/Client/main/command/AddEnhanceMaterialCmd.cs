using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// An equipment picked as material of the enhance: the material list, the exp and the gold views follow.
public class AddEnhanceMaterialCmd : Command
{
	[Inject]
	public int equipmentCollectID { get; set; }

	[Inject]
	public UpdateEnhanceMaterialViewSignal updateEnhanceMaterialViewSignal { get; set; }

	[Inject]
	public UpdateEnhanceExpViewSignal updateEnhanceExpViewSignal { get; set; }

	[Inject]
	public UpdateEnhanceGoldViewSignal updateEnhanceGoldViewSignal { get; set; }

	public override void Execute()
	{
		EquipmentDataManager manager = Service.Get<EquipmentDataManager>();
		if (manager.IsContainsMaterial(equipmentCollectID))
		{
			return;
		}
		if (!manager.CanAddMaterial(equipmentCollectID))
		{
			Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.ENHANCE_MAX_MATERIAL_NOTI);
			return;
		}
		manager.AddEnhanceMaterial(equipmentCollectID);
		updateEnhanceMaterialViewSignal.Dispatch();
		updateEnhanceExpViewSignal.Dispatch();
		updateEnhanceGoldViewSignal.Dispatch();
	}
}
