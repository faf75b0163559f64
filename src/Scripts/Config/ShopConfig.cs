/*
 * Gathers the general shop configuration: string-keyed dictionaries of product types, merchant
 * data, incremental price tiers, reset, lucky coin, inventory slot, recharge, buy streak and
 * free-trial entries. Getters over them work in one of two ways. Some index directly and throw
 * when the key is missing; others scan the values and return null when nothing matches. The file
 * also defines the shop records used by other shop configs, a price tier whose GetPriceData picks
 * a single currency, and a comparer that orders products by type, then by id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace rot.config
{
    public class ShopConfig
    {
        public Dictionary<string, ShopProductType> types = new Dictionary<string, ShopProductType>();
        public Dictionary<string, MerchantInfos> merchantData = new Dictionary<string, MerchantInfos>();
        public Dictionary<string, ItemIncrementalPriceData> incrementalPrices = new Dictionary<string, ItemIncrementalPriceData>();
        public Dictionary<string, ResetProductInfo> resetProducts = new Dictionary<string, ResetProductInfo>();
        public Dictionary<string, LuckyCoinProductInfo> luckyCoinProducts = new Dictionary<string, LuckyCoinProductInfo>();
        public Dictionary<string, InventorySlotProduct> heroSlotProducts = new Dictionary<string, InventorySlotProduct>();
        public Dictionary<string, InventorySlotProduct> equipmentSlotProducts = new Dictionary<string, InventorySlotProduct>();
        public Dictionary<string, ResetProductInfo> rechargeProducts = new Dictionary<string, ResetProductInfo>();
        public Dictionary<string, BuyStreakInfo> streaks = new Dictionary<string, BuyStreakInfo>();
        public Dictionary<string, ShopFreeTrialInfo> freeTrials = new Dictionary<string, ShopFreeTrialInfo>();

        #region Getters

        /// <summary>
        /// Returns null for an unknown id instead of throwing.
        /// </summary>
        public ShopFreeTrialInfo GetShopFreeTrialInfo(int freeTrialId)
        {
            ShopFreeTrialInfo freeTrialInfo;
            freeTrials.TryGetValue(freeTrialId.ToString(), out freeTrialInfo);
            return freeTrialInfo;
        }

        /// <summary>
        /// Logs the id, then indexes directly; a missing id throws KeyNotFoundException.
        /// </summary>
        public ShopProductType GetProductType(int typeId)
        {
            DLog.Log(typeId);
            return types[typeId.ToString()];
        }

        /// <summary>
        /// Linear scan that returns the first name match in dictionary enumeration order, or null.
        /// A type with a null name throws.
        /// </summary>
        public ShopProductType GetProductTypeByName(string _name)
        {
            foreach (ShopProductType value in types.Values)
            {
                if (value.name.Equals(_name))
                {
                    return value;
                }
            }
            return null;
        }

        /// <summary>
        /// Picks, within the series, the tier with the largest starting purchase count that does
        /// not exceed count. With tiers starting at 0, 5 and 10 and a count of 7, the tier starting
        /// at 5 is chosen. The result is null if count is below every start. Only purchaseCount[0]
        /// is read, so an empty array throws.
        /// </summary>
        public ItemIncrementalPriceData GetIncrementalPrice(int incrementalSeries, int count)
        {
            ItemIncrementalPriceData result = null;
            foreach (ItemIncrementalPriceData value in incrementalPrices.Values)
            {
                if (value.series == incrementalSeries && value.purchaseCount[0] <= count) {
                    // The strict comparison keeps the first enumerated tier when two tiers share a
                    // start count.
                    if (result == null || value.purchaseCount[0] > result.purchaseCount[0])
                    {
                        result = value;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds seven entries with ids 1 to 7, generated names and descriptions, and a price of
        /// 100; gem stays 0. None of the dictionaries is read.
        /// </summary>
        public List<ShopGemItemInfo> GetShopGemItemInfos()
        {
            List<ShopGemItemInfo> gemInfosList = new List<ShopGemItemInfo>();
            for (int i = 0; i < 7; i++)
            {
                ShopGemItemInfo gemInfo = new ShopGemItemInfo();
                gemInfo.id = i + 1;
                gemInfo.itemName = "Gem " + gemInfo.id;
                gemInfo.itemDesc = "Description " + gemInfo.id;
                gemInfo.price = 100;

                gemInfosList.Add(gemInfo);
            }
            return gemInfosList;
        }

        /// <summary>
        /// Returns the first reset product whose type is exactly "SecretReset", or null; a null
        /// type throws.
        /// </summary>
        public ResetProductInfo GetSecretShopResetInfo()
        {
            foreach (ResetProductInfo value in resetProducts.Values) {
                if (value.type.Equals("SecretReset"))
                {
                    return value;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first lucky coin product whose type is exactly "SlotMachineLuckyCoin", or
        /// null.
        /// </summary>
        public LuckyCoinProductInfo GetSlotMachineTokenInfo()
        {
            foreach (LuckyCoinProductInfo value in luckyCoinProducts.Values)
            {
                if (value.type.Equals("SlotMachineLuckyCoin")) {
                    return value;
                }
            }
            return null;
        }

        /// <summary>
        /// Direct index; an unknown streak id throws KeyNotFoundException.
        /// </summary>
        public BuyStreakInfo GetBuyStreakInfo(int id)
        {
            return streaks[id.ToString()];
        }

        #endregion
    }

    public class ShopProductType
    {
        public string name { get; set; }
        public string group { get; set; }
    }

    public class MerchantInfos
    {
        public int itemId { get; set; }
        public string itemName { get; set; }
        public string itemDesc { get; set; }
        public int cloverPrice { get; set; }
        public int incrementalSeries { get; set; }
        public string itemType { get; set; }
        public int maxNumOfPurchase { get; set; }
        public int gemPrice;
        public int numOfPurchaseLeft;
        public int actualMaxNumOfPurchase;

        /// <summary>
        /// These are mutable static fields, not constants; their values equal DUNGEON_KEY_PACK,
        /// ARENA_KEY_PACK and TOWER_KEY_PACK in ShopMerchantConfig.
        /// </summary>
        public static int DUNGEON_KEY = 10010003;
        public static int ARENA_KEY = 10010005;
        public static int TOWER_KEY = 10010006;
    }

    public class ItemIncrementalPriceData
    {
        public int id { get; set; }
        public int series { get; set; }
        public int[] purchaseCount { get; set; }
        public int gold { get; set; }
        public int gem { get; set; }
        public double realMoney { get; set; }
        public int clover { get; set; }
        public int gp { get; set; }

        /// <summary>
        /// Checks gold, gem, real money, clover and GP in that order, and each positive one
        /// overwrites the previous, so the last positive currency wins. Gold 100 with gem 5 gives
        /// GEM with value 5. If none is positive, priceType keeps its default and value stays 0.
        /// </summary>
        public PriceData GetPriceData()
        {
            PriceData result = new PriceData();
            if (gold > 0)
            {
                result.priceType = PriceType.GOLD;
                result.value = gold;
            }

            if (gem > 0)
            {
                result.priceType = PriceType.GEM;
                result.value = gem;
            }

            if (realMoney > 0)
            {
                result.priceType = PriceType.REALMONEY;
                result.value = realMoney;
            }

            if (clover > 0)
            {
                result.priceType = PriceType.CLOVER;
                result.value = clover;
            }

            if (gp > 0)
            {
                result.priceType = PriceType.GP;
                result.value = gp;
            }

            return result;
        }
    }

    public class ShopGemItemInfo
    {
        public int id { get; set; }
        public string itemName { get; set; }
        public string itemDesc { get; set; }
        public double price { get; set; }
        public int gem { get; set; }
    }

    public class ShopItemProductInfo
    {
        public int purchasedCount;
        public int id { get; set; }
        public string type { get; set; }
        public int configId { get; set; }
        public string name { get; set; }
        public int quantity { get; set; }
        public int gold { get; set; }
        public int gem { get; set; }
        public int gp { get; set; }
        public int cp { get; set; }
        public int dp { get; set; }
        public int guildCoin { get; set; }
        public int clover { get; set; }
        public int maxPurchase { get; set; }
        public string availability { get; set; }
        public int incrementalPrice { get; set; }
        public int buyStreakId { get; set; }

        /// <summary>
        /// An exact, case-sensitive match with "Enabled"; a null availability gives false.
        /// </summary>
        public bool Enable
        {
            get
            {
                return availability == "Enabled";
            }
        }
    }

    public class BuyStreakInfo
    {
        public int id { get; set; }
        public int discountPercent { get; set; }
    }

    public class ResetProductInfo
    {
        public int purchasedCount;

        public int id { get; set; }
        public string type { get; set; }
        public int configId { get; set; }
        public string name { get; set; }
        public int gold { get; set; }
        public int gem { get; set; }
        public int gp { get; set; }
        public int maxPurchase { get; set; }
        public int incrementalPrice { get; set; }
    }

    public class LuckyCoinProductInfo
    {
        public int id { get; set; }
        public string type { get; set; }
        public string name { get; set; }
        public int quantity { get; set; }
        public int gem { get; set; }
        public int incrementalPrice { get; set; }
        public int maxPurchase { get; set; }
    }

    public class InventorySlotProduct
    {
        public int id { get; set; }
        public string type { get; set; }
        public int quantity { get; set; }
        public int incrementalPrice { get; set; }
        public int maxPurchase { get; set; }
    }

    public class ShopFreeTrialInfo
    {
        public int id { get; set; }
        public int count { get; set; }
        public int cooldown { get; set; }
        public int resetTime { get; set; }
        public string consumptionPivot { get; set; }
    }

    /// <summary>
    /// value is a double so real-money prices fit alongside the integer currencies.
    /// </summary>
    public class PriceData
    {
        public PriceType priceType;
        public double value;
    }

    /// <summary>
    /// Orders by type string first and uses id only to break ties. A null type on the first
    /// argument throws.
    /// </summary>
    public class ShopItemProductInfoComparer : IComparer<ShopItemProductInfo>
    {
        public int Compare(ShopItemProductInfo a, ShopItemProductInfo b)
        {
            int comparison = a.type.CompareTo(b.type);
            return comparison == 0 ? a.id.CompareTo(b.id) : comparison;
        }
    }
}
