using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// The equipment (by collect id) picked for the selected slot.
public class ChangeEquipmentSelectedCmd : Command
{
	[Inject]
	public int equipmentCollectID { get; set; }

	[Inject]
	public OnChangeEquipmentSelectedSignal onChangeEquipmentSelectedSignal { get; set; }

	public override void Execute()
	{
		Service.Get<EquipmentDataManager>().GetSelectedData().SetEquipmentSelected(equipmentCollectID);
		onChangeEquipmentSelectedSignal.Dispatch();
	}
}
