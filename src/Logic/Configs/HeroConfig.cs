/*
 * Describes hero stat rows and the lookup layer over them. HeroAdvanceStats and HeroBasicStats tag
 * their ability properties with Abilities attributes and register the same keys again in
 * Properties2Map through AddTransferData. HeroConfig keeps the loaded tables as string-keyed
 * dictionaries, using composite keys such as "id_level" for some of them, and OnMapValue builds
 * two group indexes from advance: one for every hero and one for visible heroes only.
 * GetGroupScore and GetHeroGroupID fill their own caches lazily from the visible index, and
 * OnMapValue doesn't reset those caches, so OnMapValue has to run before either method is first
 * called.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

public class HeroAdvanceStats : AbsAbilities
{
    /// <summary>
    /// Defaults visible to 1, so an instance whose visible is never assigned counts as visible.
    /// </summary>
    public HeroAdvanceStats()
    {
        this.visible = 1;
    }

    public int id { get; set; }

    public string name { get; set; }

    public int enchantExpGroup { get; set; }

    [Abilities("atkSpd", TransferType.PLUS, true)]
    public double atkspd { get; set; }

    [Abilities("atkRange", TransferType.PLUS, true)]
    public double atkRange { get; set; }

    [Abilities("ccres", TransferType.PLUS, true)]
    public double ccresist { get; set; }

    [Abilities("critchance", TransferType.PLUS, true)]
    public double crichance { get; set; }

    [Abilities("ignoreArmor", TransferType.PLUS, true)]
    public double ignoreDef { get; set; }

    [Abilities("resALL", TransferType.PLUS, true)]
    public double resAll { get; set; }

    [Abilities("resFire", TransferType.PLUS, true)]
    public double resFire { get; set; }

    [Abilities("resIce", TransferType.PLUS, true)]
    public double resFreeze { get; set; }

    [Abilities("resPoison", TransferType.PLUS, true)]
    public double resPoison { get; set; }

    [Abilities("resShock", TransferType.PLUS, true)]
    public double resShock { get; set; }

    [Abilities("moveSPd", TransferType.PLUS, true)]
    public double movspd { get; set; }

    [Abilities("sumDuration", TransferType.PLUS, true)]
    public double summontime { get; set; }

    [Abilities("rangeBlockDamage", TransferType.PLUS, true)]
    public double rangeBlockDamage { get; set; }

    [Abilities("meleeBlockDamage", TransferType.PLUS, true)]
    public double meleeBlockDamage { get; set; }

    [Abilities("critDamage", TransferType.PLUS, true)]
    public double critdmg { get; set; }

    [Abilities("dodge", TransferType.PLUS, true)]
    public double dodgechance { get; set; }

    [Abilities("resMelee", TransferType.PLUS, true)]
    public double resMelee { get; set; }

    [Abilities("resRange", TransferType.PLUS, true)]
    public double resRanged { get; set; }

    [Abilities("selfKnocbackLevel", TransferType.PLUS, true)]
    public double selfKnockbackLevel { get; set; }

    [Abilities("skillMulBonus", TransferType.PLUS, true)]
    public double skillMulBonus { get; set; }

    public string subClass { get; set; }
    public string mainClass { get; set; }
    public string tag { get; set; }
    public int grade { get; set; }
    public string herotype { get; set; }
    public int sellprice { get; set; }
    public int maxLevel { get; set; }
    public int group { get; set; }
    public string groupName { get; set; }
    public int skillprimary { get; set; }
    public string attackType { get; set; }
    public int skillsecondary { get; set; }
    public int usedAsRankupResult { get; set; }
    public int visible { get; set; }

    /// <summary>
    /// Parses the attackType string by enum member name on every read; Enum.Parse throws when the
    /// string is null or names no member.
    /// </summary>
    public AttackType ATTACKTYPE
    {
        get
        {
            AttackType type = (AttackType)(int)Enum.Parse(typeof(AttackType), this.attackType);
            return type;
        }
    }

    /// <summary>
    /// Parses herotype the same way on each read, so a bad name throws here too.
    /// </summary>
    public HeroRoleType HEROTYPE
    {
        get
        {
            HeroRoleType type = (HeroRoleType)(int)Enum.Parse(typeof(HeroRoleType), this.herotype);
            return type;
        }
    }

    /// <summary>
    /// Always mirrors id; the empty setter discards anything assigned.
    /// </summary>
    public int modelType
    {
        get
        {
            return this.id;
        }
        private set
        {
        }
    }

    public bool IsVisible()
    {
        return this.visible == 1;
    }

    /// <summary>
    /// Repeats, for each tagged property, the key and transfer type from its Abilities attribute
    /// and passes the property's current value; when adding a property, keep this list and the
    /// attributes in step.
    /// </summary>
    protected override void Properties2Map()
    {
        AddTransferData("atkSpd", TransferType.PLUS, atkspd, false);
        AddTransferData("atkRange", TransferType.PLUS, atkRange, false);
        AddTransferData("ccres", TransferType.PLUS, ccresist, false);
        AddTransferData("critchance", TransferType.PLUS, crichance, false);
        AddTransferData("ignoreArmor", TransferType.PLUS, ignoreDef, false);
        AddTransferData("resALL", TransferType.PLUS, resAll, false);
        AddTransferData("resFire", TransferType.PLUS, resFire, false);
        AddTransferData("resIce", TransferType.PLUS, resFreeze, false);
        AddTransferData("resPoison", TransferType.PLUS, resPoison, false);
        AddTransferData("resShock", TransferType.PLUS, resShock, false);
        AddTransferData("moveSPd", TransferType.PLUS, movspd, false);
        AddTransferData("sumDuration", TransferType.PLUS, summontime, false);
        AddTransferData("rangeBlockDamage", TransferType.PLUS, rangeBlockDamage, false);
        AddTransferData("meleeBlockDamage", TransferType.PLUS, meleeBlockDamage, false);
        AddTransferData("critDamage", TransferType.PLUS, critdmg, false);
        AddTransferData("dodge", TransferType.PLUS, dodgechance, false);
        AddTransferData("resMelee", TransferType.PLUS, resMelee, false);
        AddTransferData("resRange", TransferType.PLUS, resRanged, false);
        AddTransferData("selfKnocbackLevel", TransferType.PLUS, selfKnockbackLevel, false);
        AddTransferData("skillMulBonus", TransferType.PLUS, skillMulBonus, false);
    }
}

public class HeroBasicStats : AbsAbilities
{
    public const string MOB = "mob";
    public const string MINIBOSS = "miniboss";
    public const string BOSS = "boss";
    public const string TOWERBOSS = "towerboss";
    public const string OBSTACLE = "obstacle";

    public HeroBasicStats()
    {
    }

    [Abilities("atkPw", TransferType.PLUS, true)]
    public double atkPw { get; set; }

    [Abilities("defPw", TransferType.PLUS, true)]
    public double def { get; set; }

    [Abilities("maxHP", TransferType.PLUS, true)]
    public double hp { get; set; }

    [Abilities("golddrop", TransferType.PLUS, true)]
    public double goldDrop { get; set; }

    [Abilities("movSpdRate", TransferType.PLUS, true)]
    public double movSpdRate { get; set; }

    [Abilities("defensePoint", TransferType.PLUS, true)]
    public double defensePoint { get; set; }

    [Abilities("passiveEnable", TransferType.PLUS, true)]
    public double passiveEnable { get; set; }

    public int critOverride { get; set; }

    public int atkRangeOverride { get; set; }
    public int level { get; set; }

    public int id { get; set; }
    public string type { get; set; }
    public double mobProjectileSpd { get; set; }
    public string aiTags { get; set; }

    /// <summary>
    /// Registers the seven tagged properties under their attribute keys; note that def and hp
    /// register as defPw and maxHP.
    /// </summary>
    protected override void Properties2Map()
    {
        AddTransferData("atkPw", TransferType.PLUS, atkPw, false);
        AddTransferData("defPw", TransferType.PLUS, def, false);
        AddTransferData("maxHP", TransferType.PLUS, hp, false);
        AddTransferData("golddrop", TransferType.PLUS, goldDrop, false);
        AddTransferData("movSpdRate", TransferType.PLUS, movSpdRate, false);
        AddTransferData("defensePoint", TransferType.PLUS, defensePoint, false);
        AddTransferData("passiveEnable", TransferType.PLUS, passiveEnable, false);
    }
}

public class HeroConfig
{
    /// <summary>
    /// Maps hero id to group id; built on the first visible-checked GetHeroGroupID call from the
    /// visible index.
    /// </summary>
    Dictionary<int, int> cacheHero;

    /// <summary>
    /// Maps group id to score; built on the first GetGroupScore call.
    /// </summary>
    Dictionary<int, int> cacheScore;

	public Dictionary<string, HeroAdvanceStats> advance = new Dictionary<string, HeroAdvanceStats>();
	public Dictionary<string, HeroBasicStats> basic = new Dictionary<string, HeroBasicStats>();
	public Dictionary<string, HeroExp> exp = new Dictionary<string, HeroExp>();
    public Dictionary<string, SupportSkillData> support = new Dictionary<string, SupportSkillData>();
	public Dictionary<string, PrimarySkillStats> primarySkill = new Dictionary<string, PrimarySkillStats>();

    public Dictionary<string, PassiveSkill2Stats> passiveSkill2 = new Dictionary<string, PassiveSkill2Stats>();
    public Dictionary<string, ActiveSkillStats> activeSkill = new Dictionary<string, ActiveSkillStats>();
    public Dictionary<string, PassiveSkillStats> passiveSkill = new Dictionary<string, PassiveSkillStats>();
    public Dictionary<string, NormalSkillStats> normalSkill = new Dictionary<string, NormalSkillStats>();

	/// <summary>
	/// Maps group id to the ids of visible heroes, sorted by ascending grade; a group whose heroes
	/// are all hidden still has a key with an empty list.
	/// </summary>
	private Dictionary<int, List<int>> groupsAvailable = new Dictionary<int, List<int>>();
	/// <summary>
	/// Maps group id to every hero id in advance enumeration order, unsorted.
	/// </summary>
	private Dictionary<int, List<int>> groups = new Dictionary<int, List<int>>();

    public HeroConfig()
    {
    }

    public void OnMapValue()
    {
        CacheGroup();
    }

    /// <summary>
    /// Replaces both indexes, then sorts only the visible lists by grade.
    /// </summary>
    private void CacheGroup()
    {
        groupsAvailable = new Dictionary<int, List<int>>();
        groups = new Dictionary<int, List<int>>();
        foreach (KeyValuePair<string, HeroAdvanceStats> itor in advance)
        {
            HeroAdvanceStats temp = itor.Value;

            if (!groupsAvailable.ContainsKey(temp.group))
            {
                groupsAvailable.Add(temp.group, new List<int>());
            }

            if (!groups.ContainsKey(temp.group))
            {
                groups.Add(temp.group, new List<int>());
            }

            if (temp.IsVisible())
            {
                groupsAvailable[temp.group].Add(temp.id);
            }

            groups[temp.group].Add(temp.id);
        }

        foreach (KeyValuePair<int, List<int>> itor in groupsAvailable)
        {
            itor.Value.Sort(this.ComparerWithGrade);
        }
    }

    /// <summary>
    /// Orders ids by the ascending grade of their advance rows; the ids come from advance, so both
    /// lookups find a row.
    /// </summary>
    private int ComparerWithGrade(int id1, int id2)
    {
        HeroAdvanceStats data1 = FindHeroAdvanceStats(id1);

        HeroAdvanceStats data2 = FindHeroAdvanceStats(id2);

        int visibleResult = data2.IsVisible().CompareTo(data1.IsVisible());
        
        return data1.grade.CompareTo(data2.grade);
    }

    /// <summary>
    /// Scores a group as its highest visible grade times 10 plus its lowest. For example, grades 3,
    /// 4 and 5 give 5 * 10 + 3 = 53. A group with no visible heroes scores 0, and an unknown group
    /// id also returns 0 because TryGetValue leaves value at its default. Rows are read through the
    /// ConfigManager's hero config rather than this instance.
    /// </summary>
    public int GetGroupScore(int groupID)
    {
        if (this.cacheScore == null)
        {
            cacheScore = new Dictionary<int, int>();
            foreach (KeyValuePair<int, List<int>> itor in this.groupsAvailable)
            {
                bool first = true;
                int minGrade = 0;
                int maxGrade = 0;

                for (int i = 0; i < itor.Value.Count; i++)
                {
                    HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(itor.Value[i]);
                    if (first)
                    {
                        minGrade = stats.grade;
                        maxGrade = stats.grade;
                        first = false;
                    } else
                    {
                        if(stats.grade > maxGrade)
                        {
                            maxGrade = stats.grade;
                        }
                        if(stats.grade < minGrade)
                        {
                            minGrade = stats.grade;
                        }
                    }
                }

                
                cacheScore.Add(itor.Key, maxGrade * 10 + (minGrade));
            }
        }

        int value;
        this.cacheScore.TryGetValue(groupID, out value);
        return value;
    }

    /// <summary>
    /// With isCheckVisible false, the group comes straight from the advance row. Otherwise the
    /// answer comes from the visible index, so hidden or unknown heroes return -1.
    /// </summary>
    public int GetHeroGroupID(int heroID, bool isCheckVisible = true)
    {
        if (!isCheckVisible)
        {
            return FindHeroAdvanceStats(heroID).group;
        }

        if (this.cacheHero == null)
        {
            cacheHero = new Dictionary<int, int>();
            foreach (KeyValuePair<int, List<int>> itor in this.getGroupDictionary(true))
            {
                for (int i = 0; i < itor.Value.Count; i++)
                {
                    // An id listed in two visible groups is logged and keeps the first group seen.
                    if (!cacheHero.ContainsKey(itor.Value[i]))
                    {
                        cacheHero.Add(itor.Value[i], itor.Key);
                    }
                    else
                    {
                        DLog.Log("ERROR : " + itor.Value[i] + "  " + itor.Key + "  " + cacheHero[itor.Value[i]]);
                    }
                }
            }
        }

        int ret = -1;
        if (this.cacheHero.ContainsKey(heroID))
        {
            ret = this.cacheHero[heroID];
        }
        return ret;
    }

    /// <summary>
    /// True only for heroes present in the visible index.
    /// </summary>
    public bool HeroHasGroupdID(int heroID)
    {
        bool ret = this.GetHeroGroupID(heroID) != -1;
        return ret;
    }

	/// <summary>
	/// Returns the cached list itself, not a copy, so callers must not modify it; an unknown group
	/// gets a fresh empty list.
	/// </summary>
	public List<int> GetListSubIDWithGroup(int groupID, bool isCheckVisible = true)
	{   
        Dictionary<int, List<int>> groupDic = this.getGroupDictionary(isCheckVisible);
	    if(groupDic.ContainsKey(groupID))
	    {
            return this.getGroupDictionary(isCheckVisible)[groupID];
	    }
	    else
	    {
            return new List<int>();
	    }
	}

    private Dictionary<int, List<int>> getGroupDictionary(bool isCheckVisible)
    {
        return isCheckVisible ? this.groupsAvailable : this.groups;
    }


	/// <summary>
	/// Checks the visible index, which has a key for every group in advance, including groups with
	/// only hidden heroes.
	/// </summary>
	public bool HasGroupID(int groupID)
	{
        return this.groupsAvailable.ContainsKey(groupID);
	}

    /// <summary>
    /// Scans the visible index, so the result is true when the group holds at least one hero whose
    /// visible is still 1 at call time.
    /// </summary>
    public bool IsVisibleGroup(int groupID)
    {
        List<int> list = this.GetListSubIDWithGroup(groupID);

        for (int i = 0; i < list.Count; ++i)
        {
            HeroAdvanceStats stats = this.FindHeroAdvanceStats(list[i]);
            if (stats.IsVisible())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns null rather than throwing when the id has no row.
    /// </summary>
    public HeroAdvanceStats FindHeroAdvanceStats(int id)
    {
        if (this.advance.ContainsKey(id.ToString()))
        {
            return this.advance[id.ToString()];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Keys combine id and level, so id 101 at level 5 reads "101_5". A missing key is logged and
    /// yields a placeholder with atkPw, hp and def set to 1000.
    /// </summary>
    public HeroBasicStats FindHeroBasicStats(int id, int level)
    {
        string key = id + "_" + level;
        if (this.basic.ContainsKey(key))
        {
            return this.basic[id + "_" + level];
        }
        else
        {
            GameLog.LogError("Not found stats Hero: " + key);
            return new HeroBasicStats() { atkPw = 1000, hp = 1000, def = 1000 };
        }
    }

    /// <summary>
    /// Keyed as "grade_level"; throws KeyNotFoundException when the row is absent.
    /// </summary>
    public HeroExp FindHeroExp(int grade, int level)
    {
        return this.exp[grade + "_" + level];
    }

	/// <summary>
	/// A missing subclass gives a default SupportSkillData rather than null.
	/// </summary>
	public SupportSkillData FindSupportSkillData(string subbClass)
	{
        string key = subbClass.ToString();
        if (this.support.ContainsKey(key))
        {
            return this.support[key];
        }
        else
        {
            return new SupportSkillData();
        }
	}

	/// <summary>
	/// Throws KeyNotFoundException for an unknown skill id.
	/// </summary>
	public ActiveSkillStats FindActiveSkill(int skillId)
	{
        return this.activeSkill[skillId.ToString()];
	}

    /// <summary>
    /// Reads the passiveSkill table; a missing id yields an empty PassiveSkillStats.
    /// </summary>
    public PassiveSkillStats FindBonusEffect(int skillId)
    {
        string key = skillId.ToString();
        if (this.passiveSkill.ContainsKey(key))
        {
            return this.passiveSkill[key.ToString()];
        }
        else
        {
            return new PassiveSkillStats();
        }

    }

	/// <summary>
	/// Reads passiveSkill2, a different table from the one FindBonusEffect uses; a missing id
	/// yields an empty PassiveSkill2Stats.
	/// </summary>
	public PassiveSkill2Stats FindPassiveSkill(int skillId)
	{
	    string key = skillId.ToString();
        if (this.passiveSkill2.ContainsKey(key))
        {
            return this.passiveSkill2[key.ToString()];
        }
        else
        {
            return new PassiveSkill2Stats();
        }
	}

    /// <summary>
    /// Keyed as "skillId_atkOrder". A missing row is logged and replaced by stats carrying the
    /// requested ids and a single skillPower of 0, so skillPower[0] exists on the placeholder.
    /// </summary>
    public PrimarySkillStats FindPrimarySkill(int skillId, int atkOrder)
    {
        string key = skillId + "_" + atkOrder;
        if (this.primarySkill.ContainsKey(key))
        {
            return this.primarySkill[key];
        }
        else
        {
            DLog.LogError("Not found primary skill: "+skillId + " return fake data");
            PrimarySkillStats stats = new PrimarySkillStats();
            stats.skillId = skillId;
            stats.atkOrder = atkOrder;
            stats.skillPower = new double[]{0};
            return stats;
        }
    }

    /// <summary>
    /// Builds the prefab and bundle names for a hero. Example: hero 101 in group 3 with groupName
    /// "Red Wolf" gives the asset "Characters/Character_3_Red Wolf/101/101_Prefab" in resources
    /// mode. In any other load mode outside a test scene, the asset is just "101_Prefab" and the
    /// bundle is "Characters/RedWolf.android.unity3d", because spaces are removed outside resources
    /// mode. The advance indexer throws for an unknown hero id.
    /// </summary>
    public ModelAssetData GetModelAssetData(int heroID)
    {
        // Reads the group straight from the advance row, so hidden heroes still resolve.
        int groupID = this.GetHeroGroupID(heroID, false);

        HeroAdvanceStats stats = this.advance[heroID.ToString()];

        ModelAssetData data = new ModelAssetData();
        string path = "Characters/Character_{0}_{1}/{2}/{2}_Prefab";
        string defaultAssetName = string.Format(path, groupID, stats.groupName, heroID);

        // With no build config tool, the mode falls back to RESOURCES.
        LoadAssetsMode assetMode =  ScriptableObjectData.buildConfigTool != null ? ScriptableObjectData.buildConfigTool.loadAssetsMode : LoadAssetsMode.RESOURCES;

        string groupName = (int)assetMode == (int)LoadAssetsMode.RESOURCES ? stats.groupName : stats.groupName.Replace(" ", string.Empty);
        if (ScriptableObjectData.buildConfigTool != null &&
            ScriptableObjectData.buildConfigTool.loadAssetsMode != LoadAssetsMode.RESOURCES &&
            !Service.Get<GameStaticData>().isTestScene)
        {
            defaultAssetName = heroID + "_Prefab";
        }

        string idport = ".android";
        data.assetName = defaultAssetName;
        data.bundleName = "Characters/" + groupName + idport + ".unity3d";
        return data;
    }
}
