using System.Collections.Generic;

namespace rot.net
{
	// The scenario-clear event's state: each reward the player earned by clearing scenarios, and whether it was claimed.
	public class ScenarioClearData
	{
		public ScenarioClearReward[] receivedRewards = new ScenarioClearReward[0];

		public ScenarioClearData()
		{
		}

		public bool CheckReceived(int id)
		{
			return Find(id) != null;
		}

		public bool CheckClaimed(int id)
		{
			ScenarioClearReward reward = Find(id);
			return reward != null && reward.claimed;
		}

		public void SetClaimed(int id)
		{
			ScenarioClearReward reward = Find(id);
			if (reward == null)
			{
				List<ScenarioClearReward> rewards = new List<ScenarioClearReward>(receivedRewards);
				reward = new ScenarioClearReward();
				reward.id = id;
				rewards.Add(reward);
				receivedRewards = rewards.ToArray();
			}
			reward.claimed = true;
		}

		private ScenarioClearReward Find(int id)
		{
			for (int i = 0; i < receivedRewards.Length; i++)
			{
				if (receivedRewards[i].id == id)
				{
					return receivedRewards[i];
				}
			}
			return null;
		}
	}

	public class ScenarioClearReward
	{
		public int id;
		public bool claimed;

		public ScenarioClearReward()
		{
		}
	}
}
