using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// Sends the equip (or unequip) of the selected slot of the hero being equipped.
public class SendEquipEquipmentCmd : Command
{
	public override void Execute()
	{
		EquipmentDataManager manager = Service.Get<EquipmentDataManager>();
		EquipmentSelectData data = manager.GetSelectedData();
		int hero = manager.GetTargetHero();
		if (hero == -1 || data.GetEquipmentSlot() == EquipmentSlot.UNKNOW)
		{
			return;
		}
		if (data.IsUse())
		{
			if (data.GetEquipmentSelect() != -1)
			{
				Service.Get<SignalManager>().sendHeroEquipItemSignal.Dispatch(new SendHeroEquipItem(hero, data.GetEquipmentSlot(), data.GetEquipmentSelect()));
			}
		}
		else
		{
			Service.Get<SignalManager>().sendHeroUnequipItemRequestSignal.Dispatch(new SendHeroUnequipItem(hero, data.GetEquipmentSlot()));
		}
	}
}
