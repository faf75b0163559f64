using rot.net.model;

namespace rot.main.signals
{
	// One item the server gave, for AddItemToInventorySignal; throwEvent says whether the inventory notifies its views.
	public class AddItemToInventoryParameters
	{
		public ItemInfo item;
		public bool throwEvent;

		public AddItemToInventoryParameters(ItemInfo item, bool throwEvent = true)
		{
			this.item = item;
			this.throwEvent = throwEvent;
		}
	}
}
