using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// What the equipment inventory is doing now (equip, enhance …); its views follow OnChangeEquipmentInventoryStateSignal.
public class ChangeEquipmentInventoryStateCmd : Command
{
	[Inject]
	public EquipmentInventoryState state { get; set; }

	[Inject]
	public OnChangeEquipmentInventoryStateSignal onChangeEquipmentInventoryStateSignal { get; set; }

	public override void Execute()
	{
		EquipmentDataManager manager = Service.Get<EquipmentDataManager>();
		if (state != EquipmentInventoryState.ENHANCE)
		{
			manager.ResetEnhanceMaterial();
		}
		manager.SetEquipmentInventoryState(state);
		onChangeEquipmentInventoryStateSignal.Dispatch();
	}
}
