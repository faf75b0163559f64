using System;
using System.Collections.Generic;
using drataTo.Utils.Core;

// One hero as the game shows and fights it: its config id, level, exp, upgrade (enchant) level, skill levels and
// equipment, with its stats worked out from the hero configs (basic stats by level, advance stats, enchant stats,
// equipment and support skill).
public class HeroData
{
	public enum HeroFromType
	{
		COLLECT,
		CARD
	}

	private List<EquipmentData> equipments = new List<EquipmentData>();

	public int heroID;
	public int lv;
	public int exp;
	public int enchantLv;
	public int enchantExp;
	public int collectID;
	public HeroFromType fromType = HeroFromType.COLLECT;

	public int ActiveSkillLevel { get; set; }
	public int PassiveSkillLevel { get; set; }
	public int PrimarySkillLevel { get; set; }

	public HeroData(int heroId) : this(heroId, 1, 0)
	{
	}

	public HeroData(int heroId, int lv, int enchantLv)
	{
		Init(heroId, lv, enchantLv);
	}

	public HeroData(int heroId, HeroFromType fromType, int enchantLv) : this(heroId, 1, enchantLv)
	{
		this.fromType = fromType;
	}

	public HeroData(int heroId, int lv, int enchantLv, List<EquipmentData> equipments) : this(heroId, lv, enchantLv)
	{
		SetEquipments(equipments);
	}

	public void Init(int heroId, int lv, int enchantLv)
	{
		heroID = heroId;
		this.lv = lv;
		this.enchantLv = enchantLv;
		ActiveSkillLevel = 1;
		PassiveSkillLevel = 1;
		PrimarySkillLevel = 1;
		if (IsValidateLevel())
		{
			HeroAdvanceStats stats = HeroAdvanceStats;
			int max = stats != null && stats.maxLevel > 0 ? stats.maxLevel : this.lv;
			this.lv = Math.Max(1, Math.Min(this.lv, max));
		}
	}

	protected virtual bool IsValidateLevel()
	{
		return true;
	}

	protected virtual bool IsHero()
	{
		return true;
	}

	private static HeroConfig Config
	{
		get { return Service.Get<ConfigManager>().GetHeroConfig(); }
	}

	public HeroAdvanceStats HeroAdvanceStats
	{
		get { return Config.FindHeroAdvanceStats(heroID); }
	}

	public virtual HeroBasicStats HeroBasicStats
	{
		get { return Config.FindHeroBasicStats(heroID, lv); }
	}

	public int grade
	{
		get
		{
			HeroAdvanceStats stats = HeroAdvanceStats;
			return stats != null ? stats.grade : 0;
		}
	}

	public ActiveSkillStats HeroActiveSkill
	{
		get
		{
			ActiveSkillStats stats;
			return Config.activeSkill.TryGetValue(heroID.ToString(), out stats) ? stats : new ActiveSkillStats();
		}
	}

	public PassiveSkill2Stats HeroPassiveSkill
	{
		get { return Config.FindPassiveSkill(heroID); }
	}

	public PassiveSkillStats HeroBonusEffect
	{
		get { return Config.FindBonusEffect(heroID); }
	}

	// The third attack of the primary skill is the one a player levels up.
	public PrimarySkillStats HeroPrimarySkill3
	{
		get { return Config.FindPrimarySkill(heroID, 3); }
	}

	public SupportSkillData HeroSupportSkillData
	{
		get
		{
			HeroAdvanceStats stats = HeroAdvanceStats;
			return Config.FindSupportSkillData(stats != null && stats.subClass != null ? stats.subClass : string.Empty);
		}
	}

	public ModelAssetData HeroModelData
	{
		get { return Config.GetModelAssetData(heroID); }
	}

	public HeroRoleType GetHeroRoleType()
	{
		HeroAdvanceStats stats = HeroAdvanceStats;
		return stats != null && !string.IsNullOrEmpty(stats.herotype) ? stats.HEROTYPE : HeroRoleType.Neutral;
	}

	#region level
	public bool isMaxLevel()
	{
		HeroAdvanceStats stats = HeroAdvanceStats;
		return stats != null && lv >= stats.maxLevel;
	}

	public int NextLevelExp()
	{
		HeroExp heroExp;
		if (Config.exp.TryGetValue(grade + "_" + lv, out heroExp))
		{
			return heroExp.needExp;
		}
		return 0;
	}

	// The level, and how far the exp has gone to the next level in percent (100 at the highest level).
	public int GetLevel(ref int percent)
	{
		int need = NextLevelExp();
		if (isMaxLevel() || need <= 0)
		{
			percent = isMaxLevel() ? 100 : 0;
		}
		else
		{
			percent = Math.Max(0, Math.Min(100, (int)(exp * 100L / need)));
		}
		return lv;
	}
	#endregion

	#region equipment
	// The collect ids of the equipment the hero wears, one per slot (-1 or 0 is an empty slot).
	public void SetEquipments(int[] equipmentCollectIds)
	{
		equipments = new List<EquipmentData>();
		if (equipmentCollectIds == null)
		{
			return;
		}
		UserCollectData collect = Service.Get<UserCollectData>();
		for (int i = 0; i < equipmentCollectIds.Length; i++)
		{
			EquipmentCollectData data = collect != null && equipmentCollectIds[i] > 0 ? collect.GetEquipmentCollectData(equipmentCollectIds[i]) : null;
			if (data != null)
			{
				equipments.Add(data.GetEquipmentData());
			}
		}
	}

	public void SetEquipments(List<EquipmentData> equipments)
	{
		this.equipments = equipments != null ? new List<EquipmentData>(equipments) : new List<EquipmentData>();
	}

	public List<EquipmentData> GetIdEquipmentUsing()
	{
		return new List<EquipmentData>(equipments);
	}
	#endregion

	#region abilities
	public EntityAbilities GetBasicAbilities()
	{
		EntityAbilities abilities = new EntityAbilities();
		HeroAdvanceStats advance = HeroAdvanceStats;
		if (advance != null)
		{
			abilities = Utils.TransferData(new TransferDataWithMerge(advance, abilities));
			abilities.subClass = advance.subClass ?? string.Empty;
			abilities.mainClass = advance.mainClass ?? string.Empty;
			abilities.herotype = advance.herotype ?? string.Empty;
			if (!string.IsNullOrEmpty(advance.attackType))
			{
				abilities.atkType = advance.ATTACKTYPE;
			}
		}
		HeroBasicStats basic = HeroBasicStats;
		if (basic != null)
		{
			abilities = Utils.TransferData(new TransferDataWithMerge(basic, abilities));
		}
		return abilities;
	}

	public EntityAbilities GetAbilitiesWithEnchant()
	{
		EntityAbilities abilities = GetBasicAbilities();
		if (IsHero() && enchantLv > 0)
		{
			EntityAbilities enchant = Service.Get<ConfigManager>().GetHeroEnchantManager().GetHeroEnchantStats(heroID, enchantLv);
			abilities = Utils.TransferData(new TransferDataWithMerge(enchant, abilities));
		}
		return abilities;
	}

	public EntityAbilities GetAbilitiesOfEquipments()
	{
		EntityAbilities abilities = new EntityAbilities();
		for (int i = 0; i < equipments.Count; i++)
		{
			EquipmentData equipment = equipments[i];
			EntityAbilities one = equipment.GetBonusAblities(equipment.GetAbilitesBasicAndEnhance());
			abilities = Utils.TransferData(new TransferDataWithMerge(one, abilities));
		}
		return abilities;
	}

	// The support skill raises attack, defense and hp by the percents its config gives for the hero's sub class.
	public EntityAbilities GetAbilitiesSupportSkill()
	{
		EntityAbilities abilities = new EntityAbilities();
		if (!IsHero())
		{
			return abilities;
		}
		SupportSkillData support = HeroSupportSkillData;
		EntityAbilities own = GetAbilitiesWithEnchant();
		abilities.atkPW = own.atkPW * support.atkPw / 100.0;
		abilities.defPW = own.defPW * support.def / 100.0;
		abilities.maxHp = own.maxHp * support.hp / 100.0;
		return abilities;
	}

	public EntityAbilities GeTotalAbilities()
	{
		EntityAbilities abilities = GetAbilitiesWithEnchant();
		abilities = Utils.TransferData(new TransferDataWithMerge(GetAbilitiesOfEquipments(), abilities));
		abilities = Utils.TransferData(new TransferDataWithMerge(GetAbilitiesSupportSkill(), abilities));
		return abilities;
	}
	#endregion
}
