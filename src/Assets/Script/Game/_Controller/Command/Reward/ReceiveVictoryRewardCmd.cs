using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.net.model;

namespace rot.reward
{
	// A won battle's reward cards open (RewardSelectionMediator shows them): the card the player will turn is the first
	// of the victory rewards the server gave, and it goes to the inventory now (gold and gems come with the totals the
	// battle's end syncs, so only items are added).
	public class ReceiveVictoryRewardCmd : strange.extensions.command.impl.Command
	{
		[Inject]
		public AddRewardToInventorySignal addRewardToInventorySignal { get; set; }

		public override void Execute()
		{
			TemporaryCollectedRewardData collected = Service.Get<TemporaryCollectedRewardData>();
			if (collected == null)
				return;
			List<ItemInfo> rewards = collected.GetVictoryRewards();
			if (rewards == null || rewards.Count == 0 || rewards[0] == null)
				return;
			if (rewards[0].type == ItemInfo.Type.Gold || rewards[0].type == ItemInfo.Type.Gem)
				return;
			addRewardToInventorySignal.Dispatch(rewards[0]);
		}
	}
}
