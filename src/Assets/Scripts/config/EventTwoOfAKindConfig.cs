using System;
using System.Collections.Generic;
using rot.net.model;

namespace rot.config
{
	// The two of a kind event: its cards, the reward of each matched pair and the final reward for all of them.
	public class EventTwoOfAKindConfig
	{
		public Dictionary<string, TOAKCardInfo> cards = new Dictionary<string, TOAKCardInfo>();
		public Dictionary<string, TOAKRewardInfo> rewards = new Dictionary<string, TOAKRewardInfo>();
		private bool finalRewardReceived;

		// The pair rewards, none matched yet (the popup marks them from the map), from the lowest id.
		public TOAKReward[] GetPreloadRewards()
		{
			finalRewardReceived = false;
			List<TOAKReward> list = new List<TOAKReward>();
			foreach (TOAKRewardInfo info in rewards.Values)
			{
				if (!info.final) list.Add(ToReward(info));
			}
			list.Sort((a, b) => a.id.CompareTo(b.id));
			return list.ToArray();
		}

		public TOAKReward GetPreloadRewardById(int id)
		{
			TOAKRewardInfo info;
			return rewards.TryGetValue(id.ToString(), out info) ? ToReward(info) : new TOAKReward { id = id, reward = new ItemInfo() };
		}

		public TOAKCardInfo GetCardById(int id)
		{
			TOAKCardInfo card;
			return cards.TryGetValue(id.ToString(), out card) ? card : new TOAKCardInfo { id = id };
		}

		public void SetFinalRewardReceived()
		{
			finalRewardReceived = true;
		}

		public TOAKReward GetFinalReward()
		{
			foreach (TOAKRewardInfo info in rewards.Values)
			{
				if (info.final)
				{
					TOAKReward reward = ToReward(info);
					reward.flippedId = finalRewardReceived ? 0 : -1;
					return reward;
				}
			}
			return new TOAKReward { reward = new ItemInfo() };
		}

		private static TOAKReward ToReward(TOAKRewardInfo info)
		{
			ItemInfo item = new ItemInfo();
			ItemInfo.Type type;
			item.type = Enum.TryParse(info.type, true, out type) ? type : ItemInfo.Type.Undefined;
			item.configId = info.configId.ToString();
			item.quantity = info.quantity;
			return new TOAKReward { id = info.id, reward = item };
		}
	}
}
