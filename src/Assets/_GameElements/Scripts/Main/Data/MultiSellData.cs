/*
 * Shared list of owned items of one collect type selected for selling together. Ids stay unique
 * and in insertion order. NewSellList empties the list and sets the type, and GetSellPrice sums
 * the configured sell price of each selected id, looked up through the user's collection data.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using System;
using System.Collections.Generic;
using System.Linq;

public class MultiSellData
{
    private CollectType collectType;
    private List<int> dic = new List<int>();

    public MultiSellData()
    {
        Service.Set<MultiSellData>(this);
    }

    /// <summary>
    /// Adding an id twice keeps a single entry, so it is counted once in the price.
    /// </summary>
    public void AddToSellList(int collectID)
    {
        if (!dic.Contains(collectID))
            dic.Add(collectID);
    }

    public void RemoveSellList(int collectID)
    {
        if (dic.Contains(collectID))
            dic.Remove(collectID);
    }

    public bool Constains(int collectID)
    {
        return dic.Contains(collectID);
    }

    /// <summary>
    /// Keeps collectType; only NewSellList changes it.
    /// </summary>
    public void ClearSellList()
    {
        dic = new List<int>();
    }

    public void NewSellList(CollectType collectType)
    {
        ClearSellList();
        this.collectType = collectType;
    }

    public int SellListCount()
    {
        return dic.Count;
    }

    public int GetCollectID(int index)
    {
        return dic[index];
    }

    public CollectType GetCollectType()
    {
        return collectType;
    }

    /// <summary>
    /// Only the branch for the current collectType adds anything, so other types total 0. Ids no
    /// longer found in the collection are skipped. For example, two equipment ids whose grade and
    /// quality sell for 100 and 150 give 250.
    /// </summary>
    public int GetSellPrice()
    {
        int result = 0;
        if (collectType == CollectType.EQUIPMENT)
        {
            var equipmentConfig = Service.Get<ConfigManager>().GetIEquipmentConfig();
            UserCollectData collect = Service.Get<UserCollectData>();
            for (int i = 0; i < dic.Count; i++)
            {
                var equipmentCollectData = collect.GetEquipmentCollectData(dic[i]);
                if (equipmentCollectData != null)
                {
                    var configId = equipmentCollectData.GetEquipmentData().GetConfigId();
                    result +=
                        Service.Get<ConfigManager>().GetEquipmentGeneratorConfig().GetEquipmentSellPrice(
                            configId.grade, configId.quality).sellPrice;
                }
            }
        }

        if (collectType == CollectType.HERO)
        {
            for (int i = 0; i < dic.Count; i++)
            {
                var heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(dic[i]);
                if (heroCollectData != null)
                {
                    // A hero's price depends only on its ID, through its advance stats.
                    var advanceHero = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroCollectData.ID);
                    result += advanceHero.sellprice;
                }
            }
        }
        if (collectType == CollectType.SOCKET_GEM)
        {
            var gemConfig = Service.Get<ConfigManager>().GetGemConfig();
            UserCollectData collect = Service.Get<UserCollectData>();
            for (int i = 0; i < dic.Count; i++)
            {
                var gemCollectData = collect.GetGemCollectData(dic[i]);
                if (gemCollectData != null)
                {
                    var gemStats = gemConfig.GetGemStats(gemCollectData.ID);
                    // A gem's price depends only on the grade in its stats.
                    var gemPrice = gemConfig.GetGemPrice(gemStats.grade);
                    result += gemPrice.sellPrice;
                }
            }
        }
        return result;
    }
}
