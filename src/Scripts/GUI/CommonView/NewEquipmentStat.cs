/*
 * Holds the stat bonuses one equipment piece grants: numeric flat and percent bonuses plus seven
 * custom skill entries, each tagged with an ability key and transfer type. Properties2Map
 * overrides the base abilities class and feeds every tagged property into its map through
 * AddTransferData, using the same key and type as the property's attribute. NewEquipmentSkillStat
 * carries one skill's chance, power, duration, cooldown and class, and can be copied or stacked
 * with another of the same type.
 */
using UnityEngine;
using System.Collections;
using rot.net;

public class NewEquipmentStat : AbsAbilities
{
    /// <summary>
    /// This property has no attribute and is not passed in Properties2Map.
    /// </summary>
    public StatsType statsType { get; set; }

    /// <summary>
    /// Each attribute's key and type are repeated in Properties2Map, so adding or renaming a stat
    /// means editing both lists the same way. Keys such as "SkilCooldown" and "moveSPd" are spelled
    /// exactly as written here. Attack, defense and HP each have a flat PLUS entry and a
    /// PLUS_PERCENT entry under one key.
    /// </summary>
    [Abilities("atkPw", TransferType.PLUS, true)]
    public double atkPwValue { get; set; }
    [Abilities("atkPw", TransferType.PLUS_PERCENT, false)]
    public double atkPwPercent { get; set; }

    [Abilities("defPw", TransferType.PLUS, true)]
    public double defValue { get; set; }
    [Abilities("defPw", TransferType.PLUS_PERCENT, false)]
    public double defPercent { get; set; }

    [Abilities("maxHP", TransferType.PLUS, true)]
    public double hpValue { get; set; }
    [Abilities("maxHP", TransferType.PLUS_PERCENT, false)]
    public double hpPercent { get; set; }

    [Abilities("skillMulBonus", TransferType.PLUS, true)]
    public double skillPw { get; set; }

    [Abilities("atkSpd", TransferType.PLUS, true)]
    public double atkSpd { get; set; }

    [Abilities("critchance", TransferType.PLUS, true)]
    public double critChance { get; set; }

    [Abilities("critDamage", TransferType.PLUS, true)]
    public double critdmg { get; set; }

    [Abilities("ignoreArmor", TransferType.PLUS, true)]
    public double ignoreDef { get; set; }

    [Abilities("ccres", TransferType.PLUS, true)]
    public double ccRes { get; set; }

    [Abilities("resFire", TransferType.PLUS, true)]
    public double resFire { get; set; }

    [Abilities("resIce", TransferType.PLUS, true)]
    public double resFreeze { get; set; }

    [Abilities("resMelee", TransferType.PLUS, true)]
    public double resMelee { get; set; }

    [Abilities("resRange", TransferType.PLUS, true)]
    public double resRanged { get; set; }

    [Abilities("dodge", TransferType.PLUS, true)]
    public double dodgeChance { get; set; }

    /// <summary>
    /// Buff and summon durations are percent increases and skill cooldown is a percent decrease;
    /// the other single stats are flat PLUS values.
    /// </summary>
    [Abilities("bonusEffectDuration", TransferType.PLUS_PERCENT, true)]
    public double addBufftime { get; set; }

    [Abilities("sumDuration", TransferType.PLUS_PERCENT, true)]
    public double addSumtime { get; set; }

    [Abilities("SkilCooldown", TransferType.MINUS_PERCENT, true)]
    public double decSkillCd { get; set; }

    [Abilities("moveSPd", TransferType.PLUS, true)]
    public double moveSpd { get; set; }

    [Abilities("bonusEffectRate", TransferType.PLUS, true)]
    public double addeffectrate { get; set; }

    /// <summary>
    /// All seven skill properties share the customSkill key and SKILL type, so the key alone
    /// doesn't tell them apart; each value carries its own StatsType.
    /// </summary>
    [Abilities("customSkill", TransferType.SKILL, true)]
    public NewEquipmentSkillStat stun { get; set; }

    [Abilities("customSkill", TransferType.SKILL, true)]
    public NewEquipmentSkillStat as_slow { get; set; }

    [Abilities("customSkill", TransferType.SKILL, true)]
    public NewEquipmentSkillStat ms_slow { get; set; }

    [Abilities("customSkill", TransferType.SKILL, true)]
    public NewEquipmentSkillStat dmg_reflect { get; set; }

    [Abilities("customSkill", TransferType.SKILL, true)]
    public NewEquipmentSkillStat cc_reflect { get; set; }

    [Abilities("customSkill", TransferType.SKILL, true)]
    public NewEquipmentSkillStat spell_vamp { get; set; }

    [Abilities("customSkill", TransferType.SKILL, true)]
    public NewEquipmentSkillStat life_steal { get; set; }

    /// <summary>
    /// Sets attack to 99 and returns the same instance, so the call can be chained after
    /// construction.
    /// </summary>
    public NewEquipmentStat FakeData()
    {
        atkPwValue = 99;
        return this;
    }

    /// <summary>
    /// Fills the base class's transfer map with 29 AddTransferData calls, one for each attributed
    /// property. Twenty-two are numeric entries and seven are SKILL entries under the shared
    /// customSkill key.
    /// </summary>
    protected override void Properties2Map()
    {
        AddTransferData("atkPw", TransferType.PLUS, atkPwValue);
        AddTransferData("atkPw", TransferType.PLUS_PERCENT, atkPwPercent);

        AddTransferData("defPw", TransferType.PLUS, defValue);
        AddTransferData("defPw", TransferType.PLUS_PERCENT, defPercent);

        AddTransferData("maxHP", TransferType.PLUS, hpValue);
        AddTransferData("maxHP", TransferType.PLUS_PERCENT, hpPercent);

        AddTransferData("skillMulBonus", TransferType.PLUS, skillPw);

        AddTransferData("atkSpd", TransferType.PLUS, atkSpd);

        AddTransferData("critchance", TransferType.PLUS, critChance);

        AddTransferData("critDamage", TransferType.PLUS, critdmg);

        AddTransferData("ignoreArmor", TransferType.PLUS, ignoreDef);

        AddTransferData("ccres", TransferType.PLUS, ccRes);

        AddTransferData("resFire", TransferType.PLUS, resFire);

        AddTransferData("resIce", TransferType.PLUS, resFreeze);

        AddTransferData("resMelee", TransferType.PLUS, resMelee);

        AddTransferData("resRange", TransferType.PLUS, resRanged);

        AddTransferData("dodge", TransferType.PLUS, dodgeChance);

        AddTransferData("bonusEffectDuration", TransferType.PLUS_PERCENT, addBufftime);

        AddTransferData("sumDuration", TransferType.PLUS_PERCENT, addSumtime);

        AddTransferData("SkilCooldown", TransferType.MINUS_PERCENT, decSkillCd);

        AddTransferData("moveSPd", TransferType.PLUS, moveSpd);

        AddTransferData("bonusEffectRate", TransferType.PLUS, addeffectrate);

        // Skill properties are passed with no null check, so an unset skill goes in as null.
        AddTransferData("customSkill", TransferType.SKILL, stun);

        AddTransferData("customSkill", TransferType.SKILL, as_slow);

        AddTransferData("customSkill", TransferType.SKILL, ms_slow);

        AddTransferData("customSkill", TransferType.SKILL, dmg_reflect);

        AddTransferData("customSkill", TransferType.SKILL, cc_reflect);

        AddTransferData("customSkill", TransferType.SKILL, spell_vamp);

        AddTransferData("customSkill", TransferType.SKILL, life_steal);
    }
}

public class NewEquipmentSkillStat
{
    public StatsType type;
    public double skillChance;
    public double skillPower;
    public double skillDuration;
    public double skillCooldown;
    public string skillClass;

    public NewEquipmentSkillStat(StatsType type, double skillChance, double skillPower, double skillDuration, double skillCooldown, string skillClass)
    {
        this.type = type;
        this.skillChance = skillChance;
        this.skillPower = skillPower;
        this.skillDuration = skillDuration;
        this.skillCooldown = skillCooldown;
        this.skillClass = skillClass;
    }

    /// <summary>
    /// Copies every field, so the copy can be stacked without changing the source.
    /// </summary>
    public NewEquipmentSkillStat(NewEquipmentSkillStat stat)
    {
        type = stat.type;
        skillChance = stat.skillChance;
        skillPower = stat.skillPower;
        skillDuration = stat.skillDuration;
        skillCooldown = stat.skillCooldown;
        skillClass = stat.skillClass;
    }

    /// <summary>
    /// Merges another stat of the same type by adding only its chance, so chances 0.1 and 0.15
    /// stack to 0.25. Power, duration, cooldown and class keep this instance's values. When the
    /// types differ it returns false and changes nothing.
    /// </summary>
    public bool Stack(NewEquipmentSkillStat stat)
    {
        if (type != stat.type) return false;
        skillChance += stat.skillChance;
        return true;
    }
}
