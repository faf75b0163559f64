/*
 * Reads VIP data from the VipConfig in ConfigManager: privilege records by VIP id, a localized
 * text listing a VIP's privileges, and gem thresholds per level. The privilege text is built by
 * reflection over VipPrivileges. It uses a cache, filled once, of the properties that carry
 * VipAttribute, each mapped to the display type whose name serves as the localization key.
 */
using zalnefen.DLeague.common.data;
using rot;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using nFury.Utils.Core;

public static class VipTools
{
    public static VipPrivileges GetVipPrivileges(int vipId)
    {
        VipConfig vipConfig = Service.Get<ConfigManager>().GetVipConfig();
        VipPrivileges vipPrivileges;
        // The dictionary is keyed by the id as a string, and a missing id leaves the result null.
        vipConfig.privileges.TryGetValue(vipId.ToString(), out vipPrivileges);
        return vipPrivileges;
    }

    /// <summary>
    /// 組出VIP特權說明字串
    /// </summary>
    /// <param name="vipId"></param>
    /// <returns></returns>
    public static string GetVipPrivilegesString(int vipId)
    {
        string attributeDatas = string.Empty;
        VipPrivileges vipPrivileges = GetVipPrivileges(vipId);
        if (vipPrivileges != null)
        {
            // The cache is built on first use and then kept in the static field for later calls.
            if (cacheAttributeTypes == null)
            {
                CacheAttributeType();
            }
            PropertyInfo[] propertyInfos = typeof(VipPrivileges).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            for (int i = 0; i < propertyInfos.Length; i++)
            {
                PropertyInfo propertyInfo = propertyInfos[i];
                if (cacheAttributeTypes.ContainsKey(propertyInfo.Name))
                {
                    // Each tagged property must hold an int, since its value is unboxed straight
                    // to int.
                    int value = (int)Utils.GetPropertyValue(propertyInfo, vipPrivileges);
                    if (value > 0)
                    {
                        // Only positive values are listed, and each line starts with a newline, so
                        // a non-empty result begins with one. A missing VIP, or one with no
                        // positive value, gives an empty string.
                        attributeDatas += "\n" + string.Format(Localization.Get(cacheAttributeTypes[propertyInfo.Name].ToString()), value);
                    }
                }
            }
        }
        return attributeDatas;
    }

    /// <summary>
    /// 暫存VIP屬性有相關顯示類型的
    /// </summary>
    private static Dictionary<string, VipAttributeType> cacheAttributeTypes = null;
    private static void CacheAttributeType()
    {
        cacheAttributeTypes = new Dictionary<string, VipAttributeType>();
        PropertyInfo[] propertyInfos = typeof(VipPrivileges).GetProperties(BindingFlags.Public | BindingFlags.Instance);

        //處理有定義VIPAttribute Tag的內容 
        for (int i = 0; i < propertyInfos.Length; i++)
        {
            PropertyInfo propertyInfo = propertyInfos[i];
            if (propertyInfo.IsDefined(typeof(VipAttribute), true))
            {
                object[] attributes = propertyInfo.GetCustomAttributes(typeof(VipAttribute), false);
                if (attributes.Length >= 0)
                {
                    // Only the first VipAttribute on a property is used, and a repeated property
                    // name keeps its first entry.
                    VipAttribute attribute = attributes[0] as VipAttribute;
                    if (!cacheAttributeTypes.ContainsKey(propertyInfo.Name))
                    {
                        cacheAttributeTypes.Add(propertyInfo.Name, attribute.GetAttributeType());
                    }
                }
            }
        }
    }

    public static int GetLevel(int exp)
    {
        // Returns exp unchanged, with no config lookup.
        return exp;
    }

    public static int NextVipLevelExp(int curLevel)
    {
        int exp = 0;
        VipConfig vipConfig = Service.Get<ConfigManager>().GetVipConfig();
        // Requirements are looked up by the level as a string, from "0" to Count-1. Example: with
        // 11 entries, level 9 reads key "10", and level 10 or higher also reads "10".
        if (curLevel < vipConfig.requirements.Count - 1)
        {
            exp = vipConfig.requirements[(curLevel + 1).ToString()].gem;
        }
        else
        {
            exp = vipConfig.requirements[(vipConfig.requirements.Count - 1).ToString()].gem;
        }
        return exp;
    }

    public static bool IsMaxVipLevel(int curLevel)
    {
        VipConfig vipConfig = Service.Get<ConfigManager>().GetVipConfig();
        // The max comes from the constant config, not from the requirements table.
        return curLevel >= Service.Get<ConfigManager>().GetConstantConfig().maxVipLevel;
    }

    public static bool IsEnableVip()
    {
        // VIP counts as enabled only when the configured max level is above zero.
        return Service.Get<ConfigManager>().GetConstantConfig().maxVipLevel > 0;
    }

}
