/*
 * Holds enchant tables keyed by decimal strings and computes enchant progress. Needed exp,
 * provided exp and max level come from one of two exp tables, chosen by the hero's enchantExpGroup
 * and indexed by grade. GetMaterialExp totals the exp that material heroes provide, and
 * GetExpAndLvUpgrade applies such a total to a current level and exp.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

public class HeroEnchantManager
{
    public Dictionary<string, HeroEnchantMul> enchantMul = new Dictionary<string, HeroEnchantMul>();
    public Dictionary<string, HeroEnchantExp> enchantExpGroup1 = new Dictionary<string, HeroEnchantExp>();
    public Dictionary<string, HeroEnchantExp> enchantExpGroup2 = new Dictionary<string, HeroEnchantExp>();
    public Dictionary<string, HeroEnchantStats> enchantStats = new Dictionary<string, HeroEnchantStats>();
    public Dictionary<string, HeroEnchantGold> enchantGold = new Dictionary<string, HeroEnchantGold>();

	public HeroEnchantManager()
	{
	}

	public int GetEnchantGoldPerOne(int grade)
	{
		return this.enchantGold[grade.ToString()].goldPerOne;
	}
	
	

	public HeroEnchantStats GetHeroEnchantStats(int id)
	{
		if (this.enchantStats.ContainsKey(id.ToString()))
		{
			return this.enchantStats[id.ToString()];
		}
		else
		{
			return new HeroEnchantStats();
		}
	}

	/// <summary>
	/// Each pass overwrites the fields, so the result is the base stats times the enchant level
	/// capped at 7; level 3 gives atkPW = atkPw * 3, and a level of 0 or below leaves the new
	/// EntityAbilities untouched.
	/// </summary>
	public EntityAbilities GetHeroEnchantStats(int id, int enchantLv)
	{
		EntityAbilities stats = new EntityAbilities();

        HeroEnchantStats temp = this.GetHeroEnchantStats(id);

        int result = Math.Min(enchantLv, 7);
        for (int i = 0; i < result; i++)
		{
            stats.atkPW = temp.atkPw * (i + 1);
            stats.defPW = temp.def * (i + 1);
            stats.maxHp = temp.hp * (i + 1);
		}

		return stats;
	}
    
	public int GetNeedExp(int heroID)
	{
		return this.GetHeroEnchantExp(heroID).neededExp;
	}
	
	public int GetProvidedExp(int heroID)
	{
		return this.GetHeroEnchantExp(heroID).providedExp;
	}
	
	public int GetMaxEnchantLv(int heroID)
	{
		return this.GetHeroEnchantExp(heroID).maxlevel;
	}
	
	/// <summary>
	/// Levels up recursively while the total reaches needExp, carrying the surplus forward.
	/// Example: curExp 30, curLv 1, max 3, needExp 100, upgradeExp 250 reaches level 2 with 180
	/// left, then level 3 with 80 left; at the cap, exp resets to 0 and the 80 is dropped.
	/// </summary>
	public void GetExpAndLvUpgrade(ref int curExp, ref int curLv, int maxEnchantLv, int needExp, int upgradeExp)
	{
		if(curLv < maxEnchantLv)
		{
			int ex = curExp;

			int exx = ex + upgradeExp;

			if(exx >= needExp)
			{
				curLv += 1;
				
				curExp = 0;
				int ea = exx - needExp;

				this.GetExpAndLvUpgrade(ref curExp, ref curLv, maxEnchantLv, needExp, ea);
			}
			else
			{
				curExp += upgradeExp;
			}
		}
		else
		{
			curLv = maxEnchantLv;
			curExp = 0;
		}
	}



	/// <summary>
	/// Each material adds its provided exp plus enchantLv * exp * arate / 100, scaled by multiple /
	/// 100 with integer division; exp 100, enchantLv 2, arate 10 and multiple 150 give (100 + 20) *
	/// 150 / 100 = 180.
	/// </summary>
	public int GetMaterialExp(List<HeroCollectData> material, HeroEnchantMul mul)
	{
		int ret = 0;
		for(int i = 0; i < material.Count; ++i)
		{
			HeroCollectData data = material[i];

		 	int exp = this.GetProvidedExp(data.ID);

			int exBonus = data.enchantLv * exp * mul.arate / 100;
			
			ret += (exp + exBonus) * mul.multiple / 100;
		}
		return ret;
	}
	
	
	
	private HeroEnchantExp GetHeroEnchantExp(int heroID)
	{
		HeroAdvanceStats stats =  Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroID);
		
		// Group 1 uses the first table; any other group value uses the second.
		if(stats.enchantExpGroup == 1)
		{
			return this.enchantExpGroup1[stats.grade.ToString()];
		}
		else
		{
			return this.enchantExpGroup2[stats.grade.ToString()];
		}
	}
		
	public HeroEnchantMul GetHeroEnchantMul(int id = 1)
	{
		return this.enchantMul[id.ToString()];
	}
}

public class HeroExp
{
    public int id;
    public int level;
    public int needExp;

    public HeroExp()
    {
    }
}
