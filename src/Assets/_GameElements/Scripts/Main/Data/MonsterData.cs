/*
 * Hero data for a monster: its stats come from the monster config by id and level, and the
 * level-validation and is-hero checks both answer false.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.config;

public class MonsterData : HeroData
{
	public MonsterData(int heroId , int _lv) : base(1, 1, 0)
	{
		Init(heroId , _lv , 0);
	}

	protected override bool IsValidateLevel()
	{
		return false;
	}

	public override HeroBasicStats HeroBasicStats
	{
		get
		{
			return Service.Get<ConfigManager>().GetMonsterConfig().FindMonsterBasicStats(heroID, lv);
		}
	}

	protected override bool IsHero()
	{
		return false;
	}
}
