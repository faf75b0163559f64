using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// Bought inventory slots (hero or equipment): the user's slot count grows and the inventories show it.
public class OnBuyInventorySlotSuccessCmd : Command
{
	[Inject]
	public ItemType itemType { get; set; }

	[Inject]
	public int quantity { get; set; }

	public override void Execute()
	{
		UserData userData = Service.Get<UserData>();
		if (itemType == ItemType.HERO_SLOT)
		{
			userData.inventoryData.maxHeroSlot += quantity;
		}
		else if (itemType == ItemType.EQUIPMENT_SLOT)
		{
			userData.inventoryData.maxEquipmentSlot += quantity;
		}
		userData.NotifyObservers(UpdateType.INVENTORY_SLOT.GetHashCode());
	}
}
