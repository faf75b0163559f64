using System.Collections.Generic;
using drataTo.Utils.Core;

// Collects rewards the player got outside a reward screen (first tower clears, hero mastery, monthly gems) for the
// reward-receive notification popup to list.
public class RewardReceiveManager
{
	private readonly List<GiftInfo> rewards = new List<GiftInfo>();
	private readonly List<Reasons> reasons = new List<Reasons>();

	public RewardReceiveManager()
	{
		Service.Set<RewardReceiveManager>(this);
	}

	public void ReceiveReward(GiftInfo gift, Reasons reason)
	{
		if (gift == null)
		{
			return;
		}
		rewards.Add(gift);
		reasons.Add(reason);
	}

	public List<GiftInfo> GetRewards()
	{
		return rewards;
	}

	public void Clear()
	{
		rewards.Clear();
		reasons.Clear();
	}
}
