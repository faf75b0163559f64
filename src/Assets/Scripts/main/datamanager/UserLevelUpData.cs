using drataTo.Utils.Core;
using rot.main.datamanager;

// Keeps the player's level-ups and their rewards (gem and dungeon keys, from LEVEL_UP_REWARD) until ClaimReward hands
// them to the player's data.
public class UserLevelUpData
{
	private int fromLevel = -1;
	private int toLevel = -1;
	private int gemReward;
	private int currentGem = -1;
	private int dungeonKeyReward;

	public UserLevelUpData()
	{
		Service.Set<UserLevelUpData>(this);
	}

	public void CacheLevelUp(int fromLevel, int toLevel)
	{
		if (this.fromLevel == -1 || fromLevel < this.fromLevel)
		{
			this.fromLevel = fromLevel;
		}
		this.toLevel = toLevel;
	}

	public void SetLevelUpReward(int gemReward, int currentGem, int dungeonKeyReward)
	{
		this.gemReward += gemReward;
		this.currentGem = currentGem;
		this.dungeonKeyReward += dungeonKeyReward;
	}

	public void ClaimReward()
	{
		UserData userData = Service.Get<UserData>();
		if (userData != null && currentGem >= 0)
		{
			SignalManager signals = Service.Get<SignalManager>();
			if (signals != null)
			{
				signals.userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, currentGem, Reasons.LEVEL_UP_REWARD));
			}
		}
		if (userData != null && dungeonKeyReward > 0)
		{
			userData.AddDungeonKey(dungeonKeyReward);
		}
		fromLevel = -1;
		toLevel = -1;
		gemReward = 0;
		currentGem = -1;
		dungeonKeyReward = 0;
	}
}
