/*
 * Holds the equipment screen's selection state: the target hero, the main equipment being
 * enhanced, up to five distinct material IDs, an inventory state, a detail-info flag and the
 * current select data. A value of -1 means no hero or equipment is chosen. The constructor
 * registers the instance with Service, and HasMaterHigherGrade reads through that registration.
 * For an enhance preview, GetMaterialExp totals the materials' exp, GetEnhanceLvWithMaterial
 * spends it level by level, and IsMaxEnchantLevel checks the result against the grade's cap.
 */
using drataTo.Utils.Core;
using rot.net;
using System.Collections.Generic;
using UnityEngine;

public class EquipmentDataManager
{
    private bool isShowDetailInfo;
    private EquipmentInventoryState state;
    private int targetHero = -1;
    private int equipmentMain = -1;
    private List<int> enhanceMaterials = new List<int>();
    private EquipmentSelectData selectData = new EquipmentSelectData();

    public EquipmentDataManager()
    {
        Service.Set(this);
    }

    /// <summary>
    /// IDs that UserCollectData does not resolve are ignored, and the previous target is kept.
    /// </summary>
    public void SetTargetHero(int heroCollectID)
    {
        UserCollectData data = Service.Get<UserCollectData>();
        if(data.GetHeroCollectData(heroCollectID) != null)
        {
            targetHero = heroCollectID;
        }
    }

    public void SetEquipmentMain(int equipmentCollectID)
    {
        equipmentMain = equipmentCollectID;
    }

    public void ResetTargetHero()
    {
        targetHero = -1;
    }

    public int GetTargetHero()
    {
        return targetHero;
    }

    public int GetEquipmentMain()
    {
        return equipmentMain;
    }

    public void SetIsShowDetailInfo(bool isShow)
    {
        isShowDetailInfo = isShow;
    }

    public bool IsShowDetailsInfo()
    {
        return isShowDetailInfo; 
    }

    public void SetEquipmentInventoryState(EquipmentInventoryState state)
    {
        this.state = state;
    }

    public EquipmentInventoryState GetEquipmentInventoryState()
    {
        return state;
    }

    public void ResetEnhanceMaterial()
    {
        // Replaces the list rather than clearing it, so a list obtained earlier from
        // GetEnhanceMaterials keeps its old entries.
        enhanceMaterials = new List<int>();
    }

    /// <summary>
    /// Skips, without any signal, an ID already in the list or any ID once five are held.
    /// </summary>
    public void AddEnhanceMaterial(int equipmentCollectID)
    {
        if(CanAddMaterial(equipmentCollectID))
        {
            enhanceMaterials.Add(equipmentCollectID);
        }
    }

    public void RemoveEnhanceMaterial(int equipmentCollectID)
    {
        if(enhanceMaterials.Contains(equipmentCollectID))
        {
            enhanceMaterials.Remove(equipmentCollectID);
        }
    }

    public bool IsContainsMaterial(int equipmentCollectID)
    {
        return enhanceMaterials.Contains(equipmentCollectID);
    }

    /// <summary>
    /// Builds a temporary EquipmentData only to read the grade (1 without a config), then returns
    /// that grade's maximum enhance level.
    /// </summary>
    public int GetMaxEnhanceLv(EquipmentConfigId equipmentConfigId)
    {
        EquipmentData data = new EquipmentData(equipmentConfigId, 0, 0);
        return Service.Get<ConfigManager>().GetEquipmentEnhanceConfig().GetMaxEnhance(data.GetGrade());
    }

    /// <summary>
    /// Returns the live list, so changes made through it bypass the checks in CanAddMaterial.
    /// </summary>
    public List<int> GetEnhanceMaterials()
    {
        return enhanceMaterials;
    }

    public bool CanAddMaterial(int equipmentCollectID)
    {
        return !enhanceMaterials.Contains(equipmentCollectID) && enhanceMaterials.Count < 5;
    }

    /// <summary>
    /// Looks up the cost entry for the next level, enhanceLv + 1, and returns 0 when the config has
    /// no such entry.
    /// </summary>
    public int GetEnhanceGoldPerOne(int enhanceLv, int grade)
    {
        EquipmentEnhanceConfig enhanceConfig = Service.Get<ConfigManager>().GetEquipmentEnhanceConfig();
        EquipmentEnhanceData enhanceData = enhanceConfig.GetEquipmentEnhanceData(enhanceLv + 1, grade);
        return (enhanceData != null) ? enhanceData.gold : 0;
    }

    public int GetNeedExp(EquipmentConfigId configId)
    {
        return 0;
    }

    public int GetProvidedExp(EquipmentConfigId configId)
    {
        return 0;
    }

    /// <summary>
    /// Spends enhanceExp recursively at the same needExp per level. Example: curExp 30, curLv 1,
    /// needExp 100, enhanceExp 250, max 5. The total of 280 reaches level 2 with 180 left, then
    /// level 3 with 80 left, and 80 is stored. Reaching the max level sets curExp to 0; an
    /// enhanceExp of 0 or less changes nothing.
    /// </summary>
    public void GetEnhanceLvWithMaterial(ref int curExp, ref int curLv, int maxEnhanceLv, int needExp, int enhanceExp)
    {
        if (enhanceExp <= 0)
        {
            return;
        }

        if (curLv < maxEnhanceLv)
        {
            int tempCurExp = curExp;
            int sumExp = tempCurExp + enhanceExp;
            if (sumExp >= needExp)
            {
                curLv++;
                curExp = 0;

                int exceedExp = sumExp - needExp;
                GetEnhanceLvWithMaterial(ref curExp, ref curLv, maxEnhanceLv, needExp, exceedExp);
            }
            else
            {
                curExp += enhanceExp;
            }
        }
        else
        {
            curLv = maxEnhanceLv;
            curExp = 0;
        }
    }

    /// <summary>
    /// Each material gives its provided exp plus 15% of that exp per enhance level, truncated. For
    /// example, exp 100 at level 2 gives 100 + 30 = 130.
    /// </summary>
    public int GetMaterialExp(List<int> material)
    {
        int result = 0;

        for (int i = 0; i < material.Count; i++)
        {
            EquipmentCollectData collectData = Service.Get<UserCollectData>().GetEquipmentCollectData(material[i]);
            int exp = GetProvidedExp(collectData.GetEquipmentData().GetConfigId());

            int bonusExpFromEnhance = (int)(collectData.enhanceLv * exp * 0.15f);
            result += exp + bonusExpFromEnhance;
        }

        return result;
    }

    EquipmentEnhanceExp GetEquipmentEnhanceExp(EquipmentConfigId configId)
    {
        return null;
    }

    /// <summary>
    /// Previews on local copies of the stored exp and level, so the stored data is not changed.
    /// </summary>
    public bool IsMaxEnchantLevel()
    {
        EquipmentCollectData collectData = Service.Get<UserCollectData>().GetEquipmentCollectData(GetEquipmentMain());
        int curEnhanceExp = collectData.enhanceExp;
        int curEnhanceLv = collectData.enhanceLv;

        int needExp = GetNeedExp(collectData.GetEquipmentData().GetConfigId());
        int maxEnhanceLv = GetMaxEnhanceLv(collectData.GetEquipmentData().GetConfigId());
        int expFromMaterial = GetMaterialExp(GetEnhanceMaterials());

        GetEnhanceLvWithMaterial(ref curEnhanceExp, ref curEnhanceLv, maxEnhanceLv, needExp, expFromMaterial);

        return curEnhanceLv >= maxEnhanceLv;
    }

    /// <summary>
    /// Returns true as soon as any material's grade is strictly higher than the main equipment's;
    /// an equal grade does not count.
    /// </summary>
    public bool HasMaterHigherGrade()
    {
        UserCollectData userData = Service.Get<UserCollectData>();
        List<int> materials = Service.Get<EquipmentDataManager>().GetEnhanceMaterials();
        EquipmentCollectData mainStat = userData.GetEquipmentCollectData(Service.Get<EquipmentDataManager>().GetEquipmentMain());
        EquipmentData data = mainStat.GetEquipmentData();

        for (int i = 0; i < materials.Count; i++)
        {
            EquipmentCollectData curData = userData.GetEquipmentCollectData(materials[i]);
            EquipmentData mData = curData.GetEquipmentData();

            if (mData.GetGrade() > data.GetGrade())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A grade equal to maxEquipmentGrade means the equipment cannot rank up.
    /// </summary>
    public bool CanRankUp()
    {
        EquipmentCollectData collectData = Service.Get<UserCollectData>()
                                                      .GetEquipmentCollectData(GetEquipmentMain());

        return collectData.GetEquipmentData().GetGrade() < Service.Get<ConfigManager>().GetConstantConfig().maxEquipmentGrade;
    }

    /// <summary>
    /// Cost data is looked up by the main equipment's current grade.
    /// </summary>
    public EquipmentRankUpData GetEquipmentRankUpData()
    {
        EquipmentCollectData collectData = Service.Get<UserCollectData>()
                                                      .GetEquipmentCollectData(GetEquipmentMain());

        return Service.Get<ConfigManager>().GetEquipmentRankUpConfig().GetEquipmentRankUpData(collectData.GetEquipmentData().GetGrade());
    }

    public int GetEquipmentRankUpGold()
    {
        return GetEquipmentRankUpData().gold;
    }

    public void SetEquipmentSelectData(EquipmentSelectData data)
    {
        selectData = data;
    }

    public void ResetEquipmentSelectData()
    {
        selectData = new EquipmentSelectData();
    }

    public EquipmentSelectData GetSelectedData()
    {
        return selectData;
    }
}
