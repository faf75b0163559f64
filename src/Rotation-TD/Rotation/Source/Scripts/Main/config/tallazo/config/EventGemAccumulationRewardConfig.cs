using System.Collections.Generic;

// The gem accumulation event: its steps (by gems spent) and the rewards of each step's group.
public class EventGemAccumulationRewardConfig
{
	public Dictionary<string, EventGemAccumulationRewardInfo> accumulations = new Dictionary<string, EventGemAccumulationRewardInfo>();
	public Dictionary<string, EventGemRewardInfo> rewards = new Dictionary<string, EventGemRewardInfo>();

	// The steps from the fewest gems to the most.
	public EventGemAccumulationRewardInfo[] GetAllAccumulations()
	{
		List<EventGemAccumulationRewardInfo> list = new List<EventGemAccumulationRewardInfo>(accumulations.Values);
		list.Sort((a, b) => a.gemAccumulation != b.gemAccumulation ? a.gemAccumulation.CompareTo(b.gemAccumulation) : a.id.CompareTo(b.id));
		return list.ToArray();
	}

	public int GetMaxGemAccumulation()
	{
		int max = 0;
		foreach (EventGemAccumulationRewardInfo info in accumulations.Values)
		{
			if (info.gemAccumulation > max) max = info.gemAccumulation;
		}
		return max;
	}

	// Gems still to spend to reach the next step; 0 once the last step is reached.
	public int GetNeededGemToNextThreshold(int gemSoFar)
	{
		EventGemAccumulationRewardInfo[] all = GetAllAccumulations();
		for (int i = 0; i < all.Length; i++)
		{
			if (all[i].gemAccumulation > gemSoFar)
			{
				return all[i].gemAccumulation - gemSoFar;
			}
		}
		return 0;
	}

	public EventGemRewardInfo[] GetAllRewardsByGroup(int groupId)
	{
		List<EventGemRewardInfo> list = new List<EventGemRewardInfo>();
		foreach (EventGemRewardInfo info in rewards.Values)
		{
			if (info.groupId == groupId) list.Add(info);
		}
		list.Sort((a, b) => a.id.CompareTo(b.id));
		return list.ToArray();
	}
}
