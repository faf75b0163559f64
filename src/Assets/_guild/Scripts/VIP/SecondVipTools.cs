/*
 * Thin wrappers over the second VIP config from ConfigManager, which is fetched afresh on every
 * call. They cover level lookups, point thresholds and level bounds.
 */
using UnityEngine;
using rot.config;
using nFury.Utils.Core;

public static class SecondVipTools
{
    public static int GetLevel(int exp)
    {
        return  Service.Get<ConfigManager>().GetSecondVipConfig().GetLevelByVipPoint(exp);
    }

    public static int GetVipLevelExp(int vipLv)
    {
        SecondVipConfig vipConfig = Service.Get<ConfigManager>().GetSecondVipConfig();
        return vipConfig.GetRequiredVipPoint(vipLv);
    }

    public static int NextVipLevelExp(int curLevel)
    {
        int exp = 0;
        SecondVipConfig vipConfig = Service.Get<ConfigManager>().GetSecondVipConfig();
        // Levels past the count are capped. With 10 levels, level 9 asks for level 10's points,
        // and level 10 or higher also gets level 10's points.
        if (curLevel < vipConfig.vipLevels.Count)
        {
            exp = vipConfig.GetRequiredVipPoint(curLevel + 1);
        }
        else
        {
            exp = vipConfig.GetRequiredVipPoint(vipConfig.vipLevels.Count);
        }
        return exp;
    }

    public static bool IsMaxVipLevel(int curLevel)
    {
        SecondVipConfig vipConfig = Service.Get<ConfigManager>().GetSecondVipConfig();
        // Levels above the max also count as max.
        return curLevel >= vipConfig.GetMaxVipLevel();
    }

    public static bool IsMinVipLevel(int curLevel)
    {
        SecondVipConfig vipConfig = Service.Get<ConfigManager>().GetSecondVipConfig();
        return curLevel <= vipConfig.GetMinVipLevel();
    }
}
