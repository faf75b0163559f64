using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// The equipment slot of the hero picked (the place the selected equipment goes to, or UNKNOW for none).
public class ChangeEquipmentSlotSelectCmd : Command
{
	[Inject]
	public EquipmentSlot slot { get; set; }

	[Inject]
	public OnChangeEquipmentSlotSelectedSignal onChangeEquipmentSlotSelectedSignal { get; set; }

	public override void Execute()
	{
		Service.Get<EquipmentDataManager>().GetSelectedData().SetSelectSlot(slot);
		onChangeEquipmentSlotSelectedSignal.Dispatch();
	}
}
