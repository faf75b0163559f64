/*
 * Wraps one piece of equipment: a config reference, a collection ID, an enhance level and gem
 * slots, and derives its stats from config. Stat configs and the main and enhance abilities are
 * built on first request and cached. GetBonusAblities and GetAbilitesBasicAndEnhance build a fresh
 * EntityAbilities on every call. Enhance abilities scale each numeric main stat by the enhance
 * config's gainStats percentage for the current level and grade. Without a config, the type,
 * quality, grade and stat-config getters fall back to WEAPON, White, grade 1 and FakeData stats.
 */
using System.Reflection;
using I2.Loc;
using drataTo.Utils.Core;
using rot.net;
using UnityEngine;

public class EquipmentData
{
    private EquipmentConfigId equipmentConfigId;
    public int enhanceLv;
    private EntityAbilities basicAbilities;
    private EntityAbilities enhanceAbilities;
    private NewEquipmentStat mainStatConfig;
    private NewEquipmentStat bonusStatConfig;
    private GemData[] gemData = new GemData[0];

    /// <summary>
    /// Sets enhanceLv directly, without the grade clamp that SetEnhanceLv applies, then resolves
    /// the config from the numeric ID.
    /// </summary>
    public EquipmentData(int ID, int collectID = 0, int enhanceLv = 0)
    {
        this.collectID = collectID;
        this.enhanceLv = enhanceLv;
        SetConfigId(ID);
    }

    /// <summary>
    /// Copies only the collection ID, enhance level and config reference. Caches and gems are not
    /// copied, so stats are rebuilt lazily and the copy has no sockets.
    /// </summary>
    public EquipmentData(EquipmentData data)
    {
        collectID = data.collectID;
        enhanceLv = data.enhanceLv;
        equipmentConfigId = data.equipmentConfigId;
    }

    public EquipmentData()
    {
    }

    /// <summary>
    /// The config is assigned before SetEnhanceLv because the clamp there reads GetGrade.
    /// </summary>
    public EquipmentData(EquipmentConfigId equipmentConfigId, int collectId = 0, int enhanceLv = 0)
    {
        this.equipmentConfigId = equipmentConfigId;
        collectID = collectId;

        SetEnhanceLv(enhanceLv);
    }

    public int collectID { get; set; }

    public EquipmentData SetConfigId(int id)
    {
        equipmentConfigId = Utils.GetEquipmentConfigId(id);
        return this;
    }

    /// <summary>
    /// A null config or any type not listed yields WEAPON.
    /// </summary>
    public EquipmentType GetEquipmentType()
    {
        if (GetConfigId() != null)
        {
            switch (GetConfigId().type)
            {
                case rot.net.EquipmentType.Accessory:
                    return EquipmentType.ACCESSORY;
                case rot.net.EquipmentType.Armor:
                    return EquipmentType.ARMOR;
                case rot.net.EquipmentType.Weapon:
                    return EquipmentType.WEAPON;
                default:
                    return EquipmentType.WEAPON;
            }
        }
        return EquipmentType.WEAPON;
    }

    public rot.net.Quality GetQuality()
    {
        if (GetConfigId() != null)
            return GetConfigId().quality;
        return rot.net.Quality.White;
    }

    /// <summary>
    /// Clamps only from above: with a grade maximum of 10, passing 15 stores 10 and passing 3
    /// stores 3. The cached enhanceAbilities is not reset, so it keeps the values computed at its
    /// first request.
    /// </summary>
    public void SetEnhanceLv(int enhanceLv)
    {
        this.enhanceLv = enhanceLv;

        int maxLvByGrade = Service.Get<ConfigManager>().GetEquipmentEnhanceConfig().GetMaxEnhance(GetGrade());

        // Because we setEnhancelv to 0 if we don't have any specified enhance level in our server.
        // Just auto fix if we set enhancelv too high
        if (enhanceLv > maxLvByGrade)
        {
            this.enhanceLv = maxLvByGrade;
        }
    }

    public EquipmentConfigId GetConfigId()
    {
        return equipmentConfigId;
    }

    public int GetGrade()
    {
        if (GetConfigId() != null)
            return GetConfigId().grade;
        return 1;
    }

    public int GetOldConfigId()
    {
        return 1;
    }


    public int GetSellPrice()
    {
        return 0;
    }

    /// <summary>
    /// Built once. With no config, the FakeData placeholder is cached and stays cached even if
    /// SetConfigId assigns a config later.
    /// </summary>
    public NewEquipmentStat GetMainStatConfig()
    {
        if (mainStatConfig == null)
        {
            if (equipmentConfigId != null)
            {
                mainStatConfig = EquipmentTools.GetStats(equipmentConfigId.GetBasicStatsList());
            }
            else
            {
                mainStatConfig = new NewEquipmentStat();
                mainStatConfig.FakeData();
            }
        }
        return mainStatConfig;
    }

    public NewEquipmentStat GetBonusStatConfig()
    {
        if (bonusStatConfig == null)
        {
            if (equipmentConfigId != null)
            {
                bonusStatConfig = EquipmentTools.GetStats(equipmentConfigId.GetBonusStats());
            }
            else
            {
                bonusStatConfig = new NewEquipmentStat();
                bonusStatConfig.FakeData();
            }
        }
        return bonusStatConfig;
    }

    public EntityAbilities GetMainAbilities()
    {
        if (basicAbilities == null)
        {
            basicAbilities = EntityAbilitiesUtils.GetEquipmentMainAbilities(new GetEquipmentMainStatParameter(GetConfigId()));
        }
        return basicAbilities;
    }

    /// <summary>
    /// Starts from a blank instance, copies baseAbilities onto it when given, then applies the
    /// bonus stat config last.
    /// </summary>
    public EntityAbilities GetBonusAblities(EntityAbilities baseAbilities)
    {
        NewEquipmentStat bonusStatsConfig = GetBonusStatConfig();
        EntityAbilities abilities = new EntityAbilities();

        if (baseAbilities != null)
        {
            abilities = Utils.TransferData(new TransferDataWithoutMerge(baseAbilities, abilities));
        }

        abilities = Utils.TransferData(new TransferDataWithoutMerge(bonusStatsConfig, abilities));
        return abilities;
    }

    /// <summary>
    /// For a level above 0, walks every public property of the main abilities by reflection and
    /// writes value × gainStats/100 into a new instance. For example, atkPw 200 with gainStats 15
    /// gives 30. Strings and the skill list are skipped. At level 0 or below, every stat stays 0.
    /// </summary>
    public EntityAbilities GetAbilitiesEnhance()
    {
        if (enhanceAbilities == null)
        {
            enhanceAbilities = new EntityAbilities();

            if (enhanceLv > 0)
            {
                EquipmentEnhanceStats enhanceStats = Service.Get<ConfigManager>().GetEquipmentEnhanceConfig().GetEquipmentEnhanceStats(enhanceLv, GetGrade());

                EntityAbilities equipmentMainStats = GetMainAbilities();
                
                foreach (PropertyInfo a in equipmentMainStats.GetType().GetProperties())
                {
                    object value = Utils.GetPropertyValue(a, equipmentMainStats);

                    if (value is double)
                    {
                        double valueData = (double)value;
                        double enhanceAbilitiesValueData = valueData * (enhanceStats.gainStats / 100f);
                        a.SetValue(enhanceAbilities, enhanceAbilitiesValueData, null);
                    }
                    else if (value is int)
                    {
                        int valueData = (int)value;
                        // Truncates toward zero: 7 with gainStats 15 gives 1.05 and stores 1.
                        int enhanceAbilitiesValueData = (int)(valueData * (enhanceStats.gainStats / 100f));
                        a.SetValue(enhanceAbilities, enhanceAbilitiesValueData, null);
                    }
                }
            }
        }

        return enhanceAbilities;
    }

    /// <summary>
    /// Merges the cached main abilities and then the enhance abilities onto a blank instance.
    /// </summary>
    public EntityAbilities GetAbilitesBasicAndEnhance()
    {
        EntityAbilities abilities = new EntityAbilities();

        abilities = Utils.TransferData(new TransferDataWithMerge(GetMainAbilities(), abilities));
        abilities = Utils.TransferData(new TransferDataWithMerge(GetAbilitiesEnhance(), abilities));

        return abilities;
    }

    /// <summary>
    /// Makes one slot per ID. An ID that UserCollectData does not resolve leaves its slot null, so
    /// slot positions still follow the input order.
    /// </summary>
    public void SetGem(int[] gemCollectIDs)
    {
        UserCollectData userData = Service.Get<UserCollectData>();
        gemData = new GemData[gemCollectIDs.Length];
        for (int i = 0; i < gemCollectIDs.Length; i++)
        {
            GemCollectData gem = userData.GetGemCollectData(gemCollectIDs[i]);
            if (gem != null)
            {
                gemData[i] = gem.GetData();
            }
        }
    }

    public GemData GetGem(int socketIndex = 0)
    {
        if (gemData != null && socketIndex < gemData.Length)
        {
            return gemData[socketIndex];
        }
        return null;
    }

    /// <summary>
    /// True for any non-empty array, even when every slot is null.
    /// </summary>
    public bool HasSocket()
    {
        return gemData != null && gemData.Length > 0;
    }
}
