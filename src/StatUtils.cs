/*
 * Formats stat numbers for display and turns stat types into localized titles. Atk, Def and Hp are
 * shown as whole numbers, and every other stat is rounded to at most two decimals. Whether a stat
 * is a whole number can be decided from an enum value, through a small lazily built set, or from a
 * free-text property name, through substring checks. Both overloads end in the bool overload,
 * which does the actual rounding. GetStatTitle is separate: it maps each known stat type to a
 * localization key.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Util ส่วนช่วยในการ Process stat
/// </summary>
public static class StatUtils {
    // แสดงผลเป็นเลขจำนวนเต็ม
    private static List<EntityAbilitiesStatType> listRoundToInt = null;

    /// <summary>
    /// Process value ตาม type ที่ถูกส่งเข้ามา
    /// </summary>
    /// <param name="type"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static double StatValueFormat(EntityAbilitiesStatType type, double value) {
        // For example, Atk is in the integer set, so 12.9 becomes 12, while CritChance is not, so
        // 0.4567 becomes 0.46.
        return StatValueFormat(IsRoundToInt(type), value);
    }

    /// <summary>
    /// Process value ตาม propertyName ที่ถูกส่งเข้ามา
    /// </summary>
    /// <param name="propertyName"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static double StatValueFormat(string propertyName, double value) {
        // Defaults to decimal display when no keyword matches.
        bool isInt = false;

        // Matching is case-insensitive and by substring, so names such as "BaseAtk" or "maxHp"
        // count as integer stats.
        if (propertyName.ToLower().Contains("atk")
            || propertyName.ToLower().Contains("def")
            || propertyName.ToLower().Contains("hp"))
            isInt = true;

        // This block runs second, so it overrides the first one: "atkspd" contains "atk" and is
        // set to true above, then reset to false here, and "hpPercent" ends up decimal as well.
        if (propertyName.ToLower().Contains("percent")
            || propertyName.ToLower().Contains("atkspd")
            || propertyName.ToLower().Contains("rate"))
            isInt = false;

        double result = StatValueFormat(isInt, value);

        return result;
    }

    /// <summary>
    /// Process value ตาม isInt ที่ถูกส่งเข้ามา
    /// </summary>
    /// <param name="isInt"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static double StatValueFormat(bool isInt, double value) {

        double tempValue = value;

        if (!isInt) {
            // The value is formatted with at most two decimals and parsed back, which rounds it:
            // 1.236 gives "1.24" and then 1.24, and 2.0 stays 2. ToString and Parse both use the
            // current culture, so the decimal separator matches in both steps.
            tempValue = double.Parse(value.ToString("0.##"));
        } else {
            // The cast truncates toward zero instead of rounding: 12.9 becomes 12 and -3.7 becomes
            // -3.
            tempValue = (int) value;
        }

        return tempValue;
    }

    /// <summary>
    /// ดึงชื่อ stat
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static string GetStatTitle(EntityAbilitiesStatType type) {
        // This is the fallback title for any type without a case below, built from the enum's name
        // text.
        string statName = type.ToString().Replace("rot.net.", string.Empty);

        // Each listed type replaces the fallback with the string that Localization.Get returns for
        // its key.
        switch (type) {
            case EntityAbilitiesStatType.Atk:
                statName = Localization.Get("P_ATTACK");
                break;
            case EntityAbilitiesStatType.Hp:
                statName = Localization.Get("P_HP");
                break;
            case EntityAbilitiesStatType.Def:
                statName = Localization.Get("P_DEFENSE");
                break;
            case EntityAbilitiesStatType.CritChance:
                statName = Localization.Get("P_CRITCHANCE");
                break;
            case EntityAbilitiesStatType.CritDamage:
                statName = Localization.Get("P_CRITDAMAGE");
                break;
            case EntityAbilitiesStatType.AtkSpd:
                statName = Localization.Get("P_ATTACKSPEED");
                break;
            case EntityAbilitiesStatType.IgnoreDef:
                statName = Localization.Get("P_IGNOREDEFENSE");
                break;
            case EntityAbilitiesStatType.MoveSpd:
                statName = Localization.Get("P_SPEED");
                break;
			case EntityAbilitiesStatType.BonusEffectTime:
				statName = Localization.Get("P_BUFFTIME");
				break;
			case EntityAbilitiesStatType.SummonTime:
				statName = Localization.Get("P_SUMMONTIME");
				break;
			case EntityAbilitiesStatType.ActiveSkilCooldown:
				statName = Localization.Get("P_SKILLCOOLDOWN");
				break;
			case EntityAbilitiesStatType.DodgeChance:
				statName = Localization.Get("P_DODGE");
				break;
			case EntityAbilitiesStatType.SkillPower:
				statName = Localization.Get("P_SKILLPOWER");
				break;
			case EntityAbilitiesStatType.ActiveSkillRange:
				statName = Localization.Get("P_RANGESKILL");
				break;
			case EntityAbilitiesStatType.ResMelee:
				statName = Localization.Get("P_DECREASEMELEE");
				break;
			case EntityAbilitiesStatType.ResRange:
				statName = Localization.Get("P_DECREASERANGE");
				break;
			case EntityAbilitiesStatType.CCresist:
				statName = Localization.Get("P_CCRESIT");
				break;
			case EntityAbilitiesStatType.ResAllResist:
				statName = Localization.Get("P_ALLRESIT");
				break;
			case EntityAbilitiesStatType.ResFire:
				statName = Localization.Get("P_FIRERESIT");
				break;
			case EntityAbilitiesStatType.ResFreeze:
				statName = Localization.Get("P_ICERESIT");
				break;
			case EntityAbilitiesStatType.ResPoison:
				statName = Localization.Get("P_POISONRESIT");
				break;
			case EntityAbilitiesStatType.ResShock:
				statName = Localization.Get("P_SHOCKRESIT");
				break;
			case EntityAbilitiesStatType.MeleeBlockChance:
				statName = Localization.Get("P_MELEEBLOCK");
				break;
			case EntityAbilitiesStatType.RangeBlockChance:
				statName = Localization.Get("P_RANGEBLOCK");
				break;
			case EntityAbilitiesStatType.DamageReduce:
				statName = Localization.Get("P_DAMAGEREDUCE");
				break;

        }

        return statName;
    }

    /// <summary>
    /// ตรวจสอบว่าต้องแสดงผลเป็นเลขจำนวนเต็มหรือป่าว
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    private static bool IsRoundToInt(EntityAbilitiesStatType type) {
        // The list is created only once, on the first call, and later calls reuse it.
        if (listRoundToInt == null) {
            listRoundToInt = new List<EntityAbilitiesStatType>();

            listRoundToInt.Add(EntityAbilitiesStatType.Atk);
            listRoundToInt.Add(EntityAbilitiesStatType.Def);
            listRoundToInt.Add(EntityAbilitiesStatType.Hp);
        }

        // Only Atk, Def and Hp are listed, so every other stat type gets decimal formatting.
        return listRoundToInt.Contains(type);
    }
}
