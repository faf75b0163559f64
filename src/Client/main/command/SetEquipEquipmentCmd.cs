using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// Whether the equipment picked for the selected slot is to be put on (true) or taken off (false).
public class SetEquipEquipmentCmd : Command
{
	[Inject]
	public bool isUse { get; set; }

	[Inject]
	public OnSetEquipEquipmentSignal onSetEquipEquipmentSignal { get; set; }

	public override void Execute()
	{
		Service.Get<EquipmentDataManager>().GetSelectedData().SetUse(isUse);
		onSetEquipEquipmentSignal.Dispatch();
	}
}
