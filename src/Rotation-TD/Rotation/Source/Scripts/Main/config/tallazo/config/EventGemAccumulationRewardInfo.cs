// One step of the gem accumulation event: the gems to have spent, and the reward group it gives.
public class EventGemAccumulationRewardInfo
{
	public int id;
	public int gemAccumulation;
	public int rewardGroupId;
}
