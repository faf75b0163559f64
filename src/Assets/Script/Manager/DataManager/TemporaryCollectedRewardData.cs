using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.net.model;
using rot.net.model.send;

// What the battle now running has gathered, for its result screen: the items picked up (collected), the rewards
// the victory gives, the chests broken, and in defense mode the defense points held and the portal skills used
// (portal id, battle frame). InitTemporaryCollectedRewardCmd makes a fresh one as each battle starts.
public class TemporaryCollectedRewardData
{
	private readonly List<ItemInfo> collectedRewards = new List<ItemInfo>();
	private readonly List<ItemInfo> victoryRewards = new List<ItemInfo>();
	private readonly List<int> chests = new List<int>();
	private readonly List<int[]> skills = new List<int[]>();
	private readonly List<Monster> deadMonsters = new List<Monster>();
	private int totalDp;

	public TemporaryCollectedRewardData()
	{
		Service.Set<TemporaryCollectedRewardData>(this);
	}

	public void AddCollectedRewards(ItemInfo[] items)
	{
		if (items != null)
		{
			collectedRewards.AddRange(items);
		}
	}

	public void SetCollectedRewards(ItemInfo[] items)
	{
		collectedRewards.Clear();
		AddCollectedRewards(items);
	}

	public ItemInfo[] GetCollectedRewards()
	{
		return collectedRewards.ToArray();
	}

	public void SetVictoryRewards(ItemInfo[] items)
	{
		victoryRewards.Clear();
		if (items != null)
		{
			victoryRewards.AddRange(items);
		}
	}

	public List<ItemInfo> GetVictoryRewards()
	{
		return new List<ItemInfo>(victoryRewards);
	}

	public void AddChest(int chestId)
	{
		chests.Add(chestId);
	}

	public void AddDp(int dp)
	{
		totalDp += dp;
	}

	public int GetTotalDp()
	{
		return totalDp;
	}

	public void AddSkill(int portalId, int frame)
	{
		skills.Add(new int[] { portalId, frame });
	}

	public int[] GetChests()
	{
		return chests.ToArray();
	}

	public void AddDeadMonster(int monsterId, int level)
	{
		deadMonsters.Add(new Monster(monsterId, level));
	}

	public Monster[] GetDeadMonsters()
	{
		return deadMonsters.ToArray();
	}

	public Skill[] GetSkills()
	{
		Skill[] result = new Skill[skills.Count];
		for (int i = 0; i < skills.Count; i++)
		{
			result[i] = new Skill(skills[i][0], skills[i][1]);
		}
		return result;
	}
}
