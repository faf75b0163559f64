using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.main.datamanager;

// Before a battle that may drop heroes: goes on (runs the callback) when the hero inventory has room for the given number
// of heroes; otherwise says the inventory is full and offers to buy slots.
public class ValidateInventorySlotCmd : Command
{
	[Inject]
	public int slotRequired { get; set; }

	[Inject]
	public EventDelegate callback { get; set; }

	public override void Execute()
	{
		int maxHeroSlot = Service.Get<UserData>().inventoryData.maxHeroSlot;
		if (Service.Get<UserCollectData>().hero.Count + slotRequired <= maxHeroSlot)
		{
			if (callback != null)
			{
				callback.Execute();
			}
			return;
		}
		EventDelegate expand = new EventDelegate(() =>
		{
			Service.Get<SignalManager>().showInventoryExpansionPopupSignal.Dispatch(CollectType.HERO);
		});
		Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(string.Empty, LocalizationText.HERO_INVENTORY_FULL, null, expand));
	}
}
