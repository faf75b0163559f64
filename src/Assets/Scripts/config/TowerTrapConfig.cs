using System.Collections.Generic;

// The tower of devils' traps: which traps each tower drops, and how strong they get as the battle lasts.
public class TowerTrapConfig
{
	public Dictionary<string, TowerTrapInfo> towerTraps = new Dictionary<string, TowerTrapInfo>();
	public Dictionary<string, TrapInfo> traps = new Dictionary<string, TrapInfo>();

	public TowerTrapInfo GetTowerTrap(int towerId)
	{
		if (towerTraps != null)
		{
			foreach (TowerTrapInfo info in towerTraps.Values)
			{
				if (info.towerId == towerId)
				{
					return info;
				}
			}
		}
		return null;
	}

	// The first trap step whose threshold the battle's duration has not passed yet; the last one after all.
	public TrapInfo GetTrapByTime(float duration)
	{
		if (traps == null || traps.Count == 0)
		{
			return null;
		}
		List<TrapInfo> list = new List<TrapInfo>(traps.Values);
		list.Sort((a, b) => a.threshold.CompareTo(b.threshold));
		for (int i = 0; i < list.Count; i++)
		{
			if (duration <= list[i].threshold)
			{
				return list[i];
			}
		}
		return list[list.Count - 1];
	}
}
