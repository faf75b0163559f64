/*
 * Holds one pending story reward: SetStoryLineReward stores the gift list and raises the flag.
 * Reset and ClaimReward only clear the flag, so GetRewards still returns the last list afterwards.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.utils;

namespace rot.main.story
{
	public class StoryLineRewardManager
	{
		private bool hasReward;
		private List<GiftInfo> gifts;

		public StoryLineRewardManager()
		{
			Service.Set(this);
		}

		public bool HasStoryReward()
		{
			return hasReward;
		}

		public void SetStoryLineReward(List<GiftInfo> gifts)
		{
			this.gifts = gifts;
			hasReward = true;
		}

		public void Reset()
		{
			hasReward = false;
		}

		public void ClaimReward()
		{
			hasReward = false;
		}

		public List<GiftInfo> GetRewards()
		{
			return gifts;
		}
	}
}
