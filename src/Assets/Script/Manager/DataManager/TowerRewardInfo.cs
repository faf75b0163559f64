using System;
using rot.sea.pvp;

// The first-conquest reward of one tower floor: its kind (a RewardType name) and amount (or random coupon id).
public class TowerRewardInfo
{
	public int towerId;
	public int floorId;
	public string rewardType = "Gold";
	public int rewardValue;

	public RewardType GetRewardType
	{
		get
		{
			try
			{
				return (RewardType)Enum.Parse(typeof(RewardType), rewardType, true);
			}
			catch (ArgumentException)
			{
				return RewardType.Gold;
			}
		}
	}
}
