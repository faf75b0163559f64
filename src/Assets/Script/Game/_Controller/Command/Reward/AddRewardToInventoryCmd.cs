using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.net.model;

namespace rot.reward
{
	// A reward (a battle's, an event's) goes to the player's inventory, with its views told.
	public class AddRewardToInventoryCmd : strange.extensions.command.impl.Command
	{
		[Inject]
		public ItemInfo reward { get; set; }

		public override void Execute()
		{
			if (reward != null)
				Service.Get<SignalManager>().addItemToInventorySignal.Dispatch(new AddItemToInventoryParameters(reward));
		}
	}
}
