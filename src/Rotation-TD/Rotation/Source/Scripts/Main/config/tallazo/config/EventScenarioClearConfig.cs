using System.Collections.Generic;

// The scenario clear event: its rewards, what each asks, and the items of each reward group.
public class EventScenarioClearConfig
{
	public Dictionary<string, ScenarioClearInfo> rewards = new Dictionary<string, ScenarioClearInfo>();
	public Dictionary<string, ScenarioClearRequirementInfo> requirements = new Dictionary<string, ScenarioClearRequirementInfo>();
	public Dictionary<string, ScenarioClearRewardSpecsInfo> rewardSpecs = new Dictionary<string, ScenarioClearRewardSpecsInfo>();

	public ScenarioClearInfo[] GetAllRewards()
	{
		List<ScenarioClearInfo> list = new List<ScenarioClearInfo>(rewards.Values);
		list.Sort((a, b) => a.id.CompareTo(b.id));
		return list.ToArray();
	}

	public ScenarioClearRequirementInfo GetRequirementById(int id)
	{
		ScenarioClearRequirementInfo info;
		return requirements.TryGetValue(id.ToString(), out info) ? info : new ScenarioClearRequirementInfo { id = id };
	}

	public ScenarioClearRewardSpecsInfo[] GetRewardSpecsByGroupId(int groupId)
	{
		List<ScenarioClearRewardSpecsInfo> list = new List<ScenarioClearRewardSpecsInfo>();
		foreach (ScenarioClearRewardSpecsInfo info in rewardSpecs.Values)
		{
			if (info.groupId == groupId) list.Add(info);
		}
		list.Sort((a, b) => a.id.CompareTo(b.id));
		return list.ToArray();
	}
}
