/*
 * Holds one entity's combat and skill stats as typed properties and moves them to and from a
 * dictionary keyed by string. Each stat property has an Abilities attribute. Its name matches the
 * key that Properties2Map passes to AddTransferData and that Map2Properties reads back, so all
 * three places must use the same key. AddTransferData forwards each entry to the base class and
 * also keeps the first value seen for each key in valueWithAttributeName. Map2Properties casts
 * those values back onto the properties. TransferData copies properties straight from another
 * instance, SnapDictData shares another instance's dictionary, and Clone makes a shallow copy.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.PropertyExtend;
using UnityEngine;


public class EntityAbilities : AbsAbilities, ICloneable {
	
	/// <summary>
	/// atkType is set by the constructor but has no Abilities attribute. TransferData,
	/// Properties2Map and Map2Properties leave it alone; Clone copies it along with the other
	/// fields.
	/// </summary>
	public AttackType atkType;

	/// <summary>
	/// AddTransferData adds a key only when it is absent, so the first value added for a name wins.
	/// Map2Properties reads every key back with a direct cast, so a value under a numeric key must
	/// be a boxed double and not an int or float, or the cast throws InvalidCastException.
	/// </summary>
	public Dictionary<string, object> valueWithAttributeName = new Dictionary<string, object>();

    /// <summary>
    /// TransferData and the dictionary round trip never touch saveHp or saveMaxHp; only Clone
    /// carries them over.
    /// </summary>
    public float saveHp = 1;
    public int saveMaxHp = -1;

	/// <summary>
	/// Sets the strings to string.Empty, which SetStringValue treats as unset, so a later
	/// Map2Properties can fill them. equipmentSkill starts as an empty list rather than null. Stats
	/// not listed here, such as atkRange, still start at 0, the double default.
	/// </summary>
	public EntityAbilities()
	{
		atkPW = 0;
		atkSPD = 0;
		atkType = AttackType.melee;
		ccres = 0;
		criC = 0;
		defPW = 0;
		dodgeC = 0;
		ignoreEnArmor = 0;
		maxHp = 0;
		movSPD = 0;
		resAll = 0;

		resShock = 0;
		resFire = 0;
		resFreeze = 0;
		resMelee = 0;
		resPoison = 0;
		resRanged = 0;

        bonusEffectPw = 0;

        passiveEnable = 0;

        subClass = string.Empty;
        mainClass = string.Empty;
        herotype = string.Empty;

        equipmentSkill = new List<NewEquipmentSkillStat>();
	}

	/// <summary>
	/// The first attribute argument is the dictionary key for the property and must match the
	/// literal in Properties2Map and Map2Properties. Keys keep their own spelling: criC uses
	/// critchance and resFreeze uses resIce.
	/// </summary>
	[Abilities("atkPw", TransferType.PLUS, true)]
	public double atkPW { get; set; }

	[Abilities("atkSpd", TransferType.PLUS, true)]
	public double atkSPD { get; set; }

	[Abilities("ccres", TransferType.PLUS, true)]
	public double ccres { get; set; }

	[Abilities("critchance", TransferType.PLUS, true)]
	public double criC { get; set; }

	[Abilities("defPw", TransferType.PLUS, true)]
	public double defPW { get; set; }

	[Abilities("dodge", TransferType.PLUS, true)]
	public double dodgeC { get; set; }

	[Abilities("ignoreArmor", TransferType.PLUS, true)]
	public double ignoreEnArmor { get; set; }

	[Abilities("maxHP", TransferType.PLUS, true)]
	public double maxHp { get; set; }

	[Abilities("moveSPd", TransferType.PLUS, true)]
	public double movSPD { get; set; }

	[Abilities("resALL", TransferType.PLUS, true)]
	public double resAll { get; set; }


	[Abilities("resShock", TransferType.PLUS, true)]
	public double resShock { get; set; }

	[Abilities("resFire", TransferType.PLUS, true)]
	public double resFire { get; set; }

	[Abilities("resIce", TransferType.PLUS, true)]
	public double resFreeze { get; set; }

	[Abilities("resMelee", TransferType.PLUS, true)]
	public double resMelee { get; set; }

	[Abilities("resPoison", TransferType.PLUS, true)]
	public double resPoison { get; set; }

	[Abilities("resRange", TransferType.PLUS, true)]
	public double resRanged { get; set; }

    [Abilities("atkRange", TransferType.PLUS, true)]
	public double atkRange { get; set; }

    [Abilities("sumDuration", TransferType.PLUS, true)]
	public double summonTime { get; set; }

    [Abilities("golddrop", TransferType.PLUS, true)]
	public double goldDrop { get; set; }

    [Abilities("movSpdRate", TransferType.PLUS, true)]
    public double movSpdRate { get; set; }
    [Abilities("critDamage", TransferType.PLUS, true)]
    public double critdmg { get; set; }

    [Abilities("bonusEffectRate", TransferType.PLUS, true)]
    public double bonusEffectRate { get; set; }
    [Abilities("rangeBlockDamage", TransferType.PLUS, true)]
    public double rangeBlockDamage { get; set; }
    [Abilities("meleeBlockDamage", TransferType.PLUS, true)]
    public double meleeBlockDamage { get; set; }
    [Abilities("defensePoint", TransferType.PLUS, true)]
    public double defensePoint { get; set; }

    [Abilities("skillKnocbackLevel", TransferType.PLUS, true)]
    public double skillKnockBacklevel { get; set; }

    [Abilities("selfKnocbackLevel", TransferType.PLUS, true)]
    public double selfKnockbackLevel { get; set; }


    [Abilities("skillPow", TransferType.PLUS, true)]
    public double activeSkillPw { get; set; }
    [Abilities("SkilCooldown", TransferType.PLUS, true)]
    public double activeSkillCooldown { get; set; }

    [Abilities("SkillBonusPower", TransferType.PLUS, true)]
    public double bonusEffectPw { get; set; }
    [Abilities("bonusEffectDuration", TransferType.PLUS, true)]
    public double bonusEffectDuration { get; set; }


    [Abilities("primarySkill1Pw", TransferType.PLUS, true)]
    public double primarySkill1Pw { get; set; }
    [Abilities("primarySkill2Pw", TransferType.PLUS, true)]
    public double primarySkill2Pw { get; set; }
    [Abilities("primarySkill3Pw", TransferType.PLUS, true)]
    public double primarySkill3Pw { get; set; }

    [Abilities("skillMulBonus", TransferType.PLUS, true)]
    public double skillMulBonus { get; set; }

    [Abilities("passiveSkillPw", TransferType.PLUS, true)]
    public double passiveSkillPw { get; set; }

    [Abilities("passiveSkillRate", TransferType.PLUS, true)]
    public double passiveSkillRate { get; set; }

    [Abilities("passiveSkillCd", TransferType.PLUS, true)]
    public double passiveSkillCd { get; set; }

    [Abilities("passiveSkillCookie", TransferType.PLUS, true)]
    public double passiveSkillCookie { get; set; }


    /// <summary>
    /// In Map2Properties, STRING entries go through SetStringValue instead of being assigned
    /// outright.
    /// </summary>
    [Abilities("subClas", TransferType.STRING, true)]
    public string subClass { get; set; }
    [Abilities("mainClass", TransferType.STRING, true)]
    public string mainClass { get; set; }
    [Abilities("HeroElementType", TransferType.STRING, true)]
    public string herotype { get; set;}

    /// <summary>
    /// The SKILL entry stores the list object itself, and Map2Properties casts it back to
    /// List&lt;NewEquipmentSkillStat&gt;.
    /// </summary>
    [Abilities("customSkill", TransferType.SKILL, true)]
    public List<NewEquipmentSkillStat> equipmentSkill { get; set; }

    /// <summary>
    /// Read by IsEnablePassive, where 0 (the constructor default) counts as enabled.
    /// </summary>
    [Abilities("passiveEnable", TransferType.PLUS, true)]
	public double passiveEnable { get; set; }

	/// <summary>
	/// Overwrites each attributed property with the value from a, including strings that are empty,
	/// unlike the SetStringValue path. equipmentSkill is assigned by reference, so afterwards both
	/// instances share one list. atkType, saveHp, saveMaxHp and valueWithAttributeName are left as
	/// they were.
	/// </summary>
	public void TransferData(EntityAbilities a)
	{
		atkPW = a.atkPW;
		atkSPD = a.atkSPD;
		ccres = a.ccres;
		criC = a.criC;
		defPW = a.defPW;
		dodgeC = a.dodgeC;
		ignoreEnArmor = a.ignoreEnArmor;
		maxHp = a.maxHp;
		movSPD = a.movSPD;
		resAll = a.resAll;
		resShock = a.resShock;
		resFire = a.resFire;
		resFreeze = a.resFreeze;
		resMelee = a.resMelee;
		resPoison = a.resPoison;
		resRanged = a.resRanged;
        atkRange = a.atkRange;
        summonTime = a.summonTime;
        goldDrop = a.goldDrop;
        movSpdRate = a.movSpdRate;
        critdmg = a.critdmg;

        bonusEffectRate = a.bonusEffectRate;
        rangeBlockDamage = a.rangeBlockDamage;
        meleeBlockDamage = a.meleeBlockDamage;
        defensePoint = a.defensePoint;

        skillKnockBacklevel = a.skillKnockBacklevel;
        selfKnockbackLevel = a.selfKnockbackLevel;

        activeSkillPw = a.activeSkillPw;
        activeSkillCooldown = a.activeSkillCooldown;
        bonusEffectPw = a.bonusEffectPw;
        bonusEffectDuration = a.bonusEffectDuration;
        primarySkill1Pw = a.primarySkill1Pw;
        primarySkill2Pw = a.primarySkill2Pw;
        primarySkill3Pw = a.primarySkill3Pw;

        skillMulBonus = a.skillMulBonus;
        passiveSkillPw = a.passiveSkillPw;
        passiveSkillRate = a.passiveSkillRate;
        passiveSkillCd = a.passiveSkillCd;
        passiveSkillCookie = a.passiveSkillCookie;

        subClass = a.subClass;
        mainClass = a.mainClass;
        herotype = a.herotype;
        equipmentSkill = a.equipmentSkill;

        passiveEnable = a.passiveEnable;
	}

    /// <summary>
    /// Makes this instance use the same dictionary object as abilities, not a copy. Later
    /// AddTransferData calls on either instance add to the shared dictionary, and Map2Properties
    /// here reads the other instance's entries.
    /// </summary>
    public void SnapDictData(EntityAbilities abilities)
    {
        valueWithAttributeName = abilities.valueWithAttributeName;
    }

	/// <summary>
	/// Pushes each current property value through the AddTransferData override with the same key
	/// and TransferType as its attribute. Numeric values arrive boxed as double, which is the type
	/// Map2Properties casts back to. A key already in the dictionary keeps its old value.
	/// </summary>
	protected override void Properties2Map()
	{
		AddTransferData("atkPw", TransferType.PLUS, atkPW, true);
		AddTransferData("atkSpd", TransferType.PLUS, atkSPD, true);
		AddTransferData("ccres", TransferType.PLUS, ccres, true);
		AddTransferData("critchance", TransferType.PLUS, criC, true);
		AddTransferData("defPw", TransferType.PLUS, defPW, true);
		AddTransferData("dodge", TransferType.PLUS, dodgeC, true);
		AddTransferData("ignoreArmor", TransferType.PLUS, ignoreEnArmor, true);
		AddTransferData("maxHP", TransferType.PLUS, maxHp, true);
		AddTransferData("moveSPd", TransferType.PLUS, movSPD, true);
		AddTransferData("resALL", TransferType.PLUS, resAll, true);
		AddTransferData("resShock", TransferType.PLUS, resShock, true);
		AddTransferData("resFire", TransferType.PLUS, resFire, true);
		AddTransferData("resIce", TransferType.PLUS, resFreeze, true);
		AddTransferData("resMelee", TransferType.PLUS, resMelee, true);
		AddTransferData("resPoison", TransferType.PLUS, resPoison, true);
		AddTransferData("resRange", TransferType.PLUS, resRanged, true);
        AddTransferData("atkRange", TransferType.PLUS, atkRange, true);
        AddTransferData("sumDuration", TransferType.PLUS, summonTime, true);
        AddTransferData("golddrop", TransferType.PLUS, goldDrop, true);
        AddTransferData("movSpdRate", TransferType.PLUS, movSpdRate, true);
        AddTransferData("critDamage", TransferType.PLUS, critdmg, true);
        AddTransferData("bonusEffectRate", TransferType.PLUS, bonusEffectRate, true);
        AddTransferData("rangeBlockDamage", TransferType.PLUS, rangeBlockDamage, true);
        AddTransferData("meleeBlockDamage", TransferType.PLUS, meleeBlockDamage, true);
        AddTransferData("defensePoint", TransferType.PLUS, defensePoint, true);

        AddTransferData("skillKnocbackLevel", TransferType.PLUS, skillKnockBacklevel, true);
        AddTransferData("selfKnocbackLevel", TransferType.PLUS, selfKnockbackLevel, true);

        AddTransferData("skillPow", TransferType.PLUS, activeSkillPw, true);
        AddTransferData("SkilCooldown", TransferType.PLUS, activeSkillCooldown, true);
        AddTransferData("SkillBonusPower", TransferType.PLUS, bonusEffectPw, true);
        AddTransferData("bonusEffectDuration", TransferType.PLUS, bonusEffectDuration, true);
        AddTransferData("primarySkill1Pw", TransferType.PLUS, primarySkill1Pw, true);
        AddTransferData("primarySkill2Pw", TransferType.PLUS, primarySkill2Pw, true);
        AddTransferData("primarySkill3Pw", TransferType.PLUS, primarySkill3Pw, true);
        AddTransferData("skillMulBonus", TransferType.PLUS, skillMulBonus, true);
        AddTransferData("passiveSkillPw", TransferType.PLUS, passiveSkillPw, true);
        AddTransferData("passiveSkillRate", TransferType.PLUS, passiveSkillRate, true);
        AddTransferData("passiveSkillCd", TransferType.PLUS, passiveSkillCd, true);
        AddTransferData("passiveSkillCookie", TransferType.PLUS, passiveSkillCookie, true);

        AddTransferData("subClas", TransferType.STRING, subClass, true);
        AddTransferData("mainClass", TransferType.STRING, mainClass, true);
        AddTransferData("HeroElementType", TransferType.STRING, herotype, true);

        AddTransferData("customSkill", TransferType.SKILL, equipmentSkill, true);

        AddTransferData("passiveEnable", TransferType.PLUS, passiveEnable, true);
	}

    /// <summary>
    /// Always forwards to the base implementation, then records the value locally only if the key
    /// is not there yet. Example: adding atkPw 10 and then atkPw 25 passes both to the base but
    /// leaves 10 in valueWithAttributeName.
    /// </summary>
    protected override void AddTransferData(string attributeName, TransferType type, object value, bool isMain = false)
    {
        base.AddTransferData(attributeName, type, value, isMain);

        if (!valueWithAttributeName.ContainsKey(attributeName))
        {
            valueWithAttributeName[attributeName] = value;
        }
    }

	/// <summary>
	/// Reads every listed key with the indexer, so a missing key throws KeyNotFoundException. A
	/// value of the wrong boxed type throws InvalidCastException. Numbers replace the properties
	/// outright, while the three strings are filled only when still empty.
	/// </summary>
	public void Map2Properties()
	{
		atkPW = (double)valueWithAttributeName["atkPw"];
		atkSPD = (double)valueWithAttributeName["atkSpd"];
		ccres = (double)valueWithAttributeName["ccres"];
		criC = (double)valueWithAttributeName["critchance"];
		defPW = (double)valueWithAttributeName["defPw"];
		dodgeC = (double)valueWithAttributeName["dodge"];
		ignoreEnArmor = (double)valueWithAttributeName["ignoreArmor"];
		maxHp = (double)valueWithAttributeName["maxHP"];
		movSPD = (double)valueWithAttributeName["moveSPd"];
		resAll = (double)valueWithAttributeName["resALL"];
		resShock = (double)valueWithAttributeName["resShock"];
		resFire = (double)valueWithAttributeName["resFire"];
		resFreeze = (double)valueWithAttributeName["resIce"];
		resMelee = (double)valueWithAttributeName["resMelee"];
		resPoison = (double)valueWithAttributeName["resPoison"];
		resRanged = (double)valueWithAttributeName["resRange"];
        atkRange = (double)valueWithAttributeName["atkRange"];
        summonTime = (double)valueWithAttributeName["sumDuration"];
        goldDrop = (double)valueWithAttributeName["golddrop"];
        movSpdRate = (double)valueWithAttributeName["movSpdRate"];
        critdmg = (double)valueWithAttributeName["critDamage"];

        bonusEffectRate = (double)valueWithAttributeName["bonusEffectRate"];

        rangeBlockDamage = (double)valueWithAttributeName["rangeBlockDamage"];
        meleeBlockDamage = (double)valueWithAttributeName["meleeBlockDamage"];
        defensePoint = (double)valueWithAttributeName["defensePoint"];

        skillKnockBacklevel = (double)valueWithAttributeName["skillKnocbackLevel"];
        selfKnockbackLevel = (double)valueWithAttributeName["selfKnocbackLevel"];

        activeSkillPw = (double)valueWithAttributeName["skillPow"];
        activeSkillCooldown = (double)valueWithAttributeName["SkilCooldown"];
        bonusEffectPw = (double)valueWithAttributeName["SkillBonusPower"];
        bonusEffectDuration = (double)valueWithAttributeName["bonusEffectDuration"];

        primarySkill1Pw = (double)valueWithAttributeName["primarySkill1Pw"];
        primarySkill2Pw = (double)valueWithAttributeName["primarySkill2Pw"];
        primarySkill3Pw = (double)valueWithAttributeName["primarySkill3Pw"];

        skillMulBonus = (double)valueWithAttributeName["skillMulBonus"];
        passiveSkillPw = (double)valueWithAttributeName["passiveSkillPw"];
        passiveSkillRate = (double)valueWithAttributeName["passiveSkillRate"];
        passiveSkillCd = (double)valueWithAttributeName["passiveSkillCd"];
        passiveSkillCookie = (double)valueWithAttributeName["passiveSkillCookie"];


        subClass = SetStringValue(subClass, (string)valueWithAttributeName["subClas"]);
        mainClass = SetStringValue(mainClass, (string)valueWithAttributeName["mainClass"]);
        herotype = SetStringValue(herotype, (string)valueWithAttributeName["HeroElementType"]);

        // The list object from the dictionary becomes this instance's list; no copy is made.
        equipmentSkill = (List<NewEquipmentSkillStat>)valueWithAttributeName["customSkill"];

        passiveEnable = (double)valueWithAttributeName["passiveEnable"];
	}

    /// <summary>
    /// Keeps origin unless origin is null or empty and value is not. Example: origin "" with value
    /// "A" gives "A"; origin "B" with value "A" or "" keeps "B".
    /// </summary>
    public string SetStringValue(string origin, string value)
    {
        string result = origin; 
        if(!string.IsNullOrEmpty(value) && string.IsNullOrEmpty(origin))
        {
            result = value;
        }

        return result;
    }

    /// <summary>
    /// MemberwiseClone copies numbers, strings and enum values. The clone shares the same
    /// valueWithAttributeName dictionary and equipmentSkill list with the original.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }

    /// <summary>
    /// Any passiveEnable of 0 or more enables the passive, so a fresh instance is enabled; a value
    /// such as -1 disables it.
    /// </summary>
    public bool IsEnablePassive()
    {
        return passiveEnable >= 0;
    }
}
