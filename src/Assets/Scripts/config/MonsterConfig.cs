using System.Collections.Generic;

// The monsters' basic stats by monster id and level (key "<id>_<level>"), in the hero basic-stats shape.
public class MonsterConfig
{
	public Dictionary<string, HeroBasicStats> basic = new Dictionary<string, HeroBasicStats>();

	public HeroBasicStats FindMonsterBasicStats(int id, int level)
	{
		HeroBasicStats stats;
		if (basic.TryGetValue(id + "_" + level, out stats))
		{
			return stats;
		}
		GameLog.LogError("Not found stats Monster: " + id + "_" + level);
		return new HeroBasicStats() { atkPw = 1000, hp = 1000, def = 1000 };
	}
}
