/*
 * Answers questions for the release-new-hero event by joining three sources: the active event from
 * GameEventTool, the event and shop configs from ConfigManager, and the player's holdings and shop
 * purchases from UserCollectData and UserData. Almost every query starts from GetEventId, and 0
 * stands for "no active event". Shop questions go through GetProduct, which returns the enabled
 * material product for an event, and GetBuyStatus turns that product's maxPurchase into a purchase
 * mode. Exchange, reward and drop queries filter config dictionaries by the group ids or event id
 * of the current event.
 */
using UnityEngine;
using System.Collections.Generic;
using nFury.Utils.Core;
using rot.main.gameEvent;
using System;
using rot.tools.gameEvent;
using rot.net;
using System.Linq;


namespace rot.main.releaseNewHero
{
    public class ReleaseNewHeroDataManager
    {
        static Dictionary<string, int> mapToOldId;

        static Dictionary<string, int> mapToNewId;

        public enum MaterialBuyStatus
        {
            DISABLE,
            HAS_MAXPURCHASE,
            NO_MAXPURCHASE
        }

        public enum MaterialDropPlace
        {
            SCENARIO,
            TOWER,
            DAILYBOSS,
            DEFENSEMODE,
        }

        public ReleaseNewHeroDataManager()
        {
            // Registers this instance with the Service locator, so other code reaches it through
            // Service.Get rather than holding its own reference.
            Service.Set(this);
        }

        /// <summary>
        /// Returns true only when the material list is non-empty and the player holds at least the
        /// required amount of every listed material. For example, requirements 5, 5, 0 with
        /// holdings 6, 5, 0 give true, while holdings 4, 5, 0 return false at the first material. A
        /// material with no requirement entry needs 0, so it never blocks.
        /// </summary>
        public bool CanExchange()
        {
            List<int> materialIds = GetListMaterialAvailable();
            bool hasAnyMaterial = false;
            for (int i = 0; i < materialIds.Count; ++i)
            {
                hasAnyMaterial = true;
                int amountRequire = GetMaterialAmountRequireToExchange(materialIds[i]);
                int quantity = GetMaterialQuantity(materialIds[i]);
                if (quantity < amountRequire)
                {
                    return false;
                }
            }
            return hasAnyMaterial;
        }

        public bool IsEnableEvent()
        {
            // GetEventId yields 0 when no event info is found, so any positive id means the event
            // is running.
            return GetEventId() > 0;
        }

        /// <summary>
        /// Linear scan for the requirement whose group matches the current event's exchange group
        /// and whose material matches. The first match in dictionary enumeration order wins, and 0
        /// means the material needs nothing.
        /// </summary>
        public int GetMaterialAmountRequireToExchange(int materialId)
        {
            int exchangeGroupId = GetExchangeGroupdId();
            foreach (KeyValuePair<string, ReleaseNewHeroExchangeRequirementConfig> exchangeRequireInfo in GetConfig().exchangeRequirements)
            {
                if (exchangeRequireInfo.Value.groupId == exchangeGroupId && exchangeRequireInfo.Value.materialId == materialId)
                {
                    return exchangeRequireInfo.Value.quantity;
                }
            }
            return 0;
        }

        public int GetMaterialMaxBuyToday(int materialId)
        {
            MaterialBuyStatus buyStatus = GetBuyStatus(materialId);
            // A DISABLE status means the material can't be bought at all, so nothing remains
            // regardless of counts.
            if (buyStatus != MaterialBuyStatus.DISABLE)
            {
                int countbuy = GetMaterialBuyCount(materialId);
                int max = GetMaterialMaxBuy(materialId);

                // Clamped at 0 so that an over-count never goes negative: max 5 and bought 7 gives
                // 0. With no purchase cap, max is 9999, so bought 3 gives 9996.
                return Math.Max(0, max - countbuy);
            }
            return 0;
        }

        /// <summary>
        /// Looks up how many times the player bought the current event's enabled product for this
        /// material. It returns 0 when there is no such product or no purchase record.
        /// </summary>
        public int GetMaterialBuyCount(int materialId)
        {
            ShopData shopData = Service.Get<UserData>().shopData;
            ShopReleaseNewHeroMaterialProduct product = GetProduct(GetEventId(), materialId);
            if (product != null)
            {
                var productData = shopData.GetBoughtProductData(product.id);
                if (productData != null)
                {
                    return productData.purchasedCount;
                }
            }

            return 0;
        }

        /// <summary>
        /// When a product exists, only the HAS_MAXPURCHASE mode returns the configured cap. Every
        /// other mode yields 9999, including DISABLE when maxPurchase is 0, so callers that care
        /// must check GetBuyStatus first, as GetMaterialMaxBuyToday does.
        /// </summary>
        public int GetMaterialMaxBuy(int materialId)
        {
            ShopReleaseNewHeroMaterialProduct product = GetProduct(GetEventId(), materialId);
            MaterialBuyStatus buyStatus = GetBuyStatus(materialId);
            if (product != null)
            {
                if (buyStatus == MaterialBuyStatus.HAS_MAXPURCHASE)
                {
                    return product.maxPurchase;
                }
                return 9999;
            }
            return 0;
        }

        /// <summary>
        /// The gem price for one piece comes from the enabled product of the current event, and is
        /// 0 when no product matches.
        /// </summary>
        public int GetMaterBuyCostPerPiece(int materialId)
        {
            ShopReleaseNewHeroMaterialProduct product = GetProduct(GetEventId(), materialId);
            if (product != null)
            {
                return product.gem;
            }
            return 0;
        }

        public int GetRewardGroupdId()
        {
            // Both group ids are read from the exchange info that the config holds for the current
            // event id.
            return GetExchangeInfo().rewardGroupId;
        }

        public int GetExchangeGroupdId()
        {
            return GetExchangeInfo().exchangeRequirementGroupId;
        }

        public int GetEventId()
        {
            EventInfo eventInfo = GetEventInfo();
            // 0 doubles as the "no active event" value checked by IsEnableEvent.
            return eventInfo != null ? eventInfo.id : 0;
        }

        public EventInfo GetEventInfo()
        {
            return GameEventTool.GetEventInfo(GameEventType.ReleaseNewHeroes);
        }

        /// <summary>
        /// Maps the product's maxPurchase onto a mode: 0 gives DISABLE, -1 gives NO_MAXPURCHASE,
        /// and any other value, positive or another negative, gives HAS_MAXPURCHASE. A missing
        /// product also counts as DISABLE.
        /// </summary>
        public MaterialBuyStatus GetBuyStatus(int materialId)
        {
            int eventId = GetEventId();
            ShopReleaseNewHeroMaterialProduct product = GetProduct(eventId, materialId);
            if (product != null)
            {
                if (product.maxPurchase == 0)
                {
                    return MaterialBuyStatus.DISABLE;
                }
                else if (product.maxPurchase == -1)
                {
                    return MaterialBuyStatus.NO_MAXPURCHASE;
                }
                else
                {
                    return MaterialBuyStatus.HAS_MAXPURCHASE;
                }
            }
            return MaterialBuyStatus.DISABLE;
        }

        //get config
        public ReleaseNewHeroConfig GetConfig()
        {
            // Fetched from ConfigManager on each call, and not cached here.
            return Service.Get<ConfigManager>().GetReleaseNewHeroConfig();
        }

        public ReleaseNewHeroMaterialInfo GetMaterialInfo(int materialId)
        {
            return Service.Get<ConfigManager>().GetReleaseNewHeroConfig().GetMaterialInfo(materialId);
        }

        public ReleaseNewHeroExchangeInfo GetExchangeInfo()
        {
            return GetConfig().GetExchangeInfoByEventId(GetEventId());
        }

        /// <summary>
        /// Returns the first product in enumeration order that matches both the event config id and
        /// the material id. Its availability must equal "Enabled" exactly, since the comparison is
        /// case-sensitive. Otherwise the result is null.
        /// </summary>
        public ShopReleaseNewHeroMaterialProduct GetProduct(int eventConfigId, int materialid)
        {
            ShopReleaseNewHeroesConfig shopRNHConfig = Service.Get<ConfigManager>().GetShopReleaseNewHeroesConfig();
            foreach (KeyValuePair<string, ShopReleaseNewHeroMaterialProduct> pair in shopRNHConfig.materialProducts)
            {
                if (pair.Value.eventConfigId == eventConfigId && pair.Value.configId == materialid && pair.Value.availability == "Enabled")
                {
                    return pair.Value;
                }
            }
            return null;
        }

        public int GetMaterialQuantity(int materialId)
        {
            // The amount the player currently holds, as tracked by the collect data service.
            return Service.Get<UserCollectData>().GetReleaseHeroMaterialQuantity(materialId);
        }

        public List<int> GetListMaterialAvailable()
        {
            // A fixed set of material ids 0, 1 and 2, returned as a new list on each call, so
            // callers may modify it.
            return new List<int>() { 0, 1, 2 };
        }

        /// <summary>
        /// Builds the reward list for the current event's reward group. The type string is
        /// lowercased before matching. Gold and clover need a positive quantity and carry no id.
        /// Hero, scroll and equipment need a positive configId, which is passed as a string, and
        /// equipment maps to GiftType.ITEM. Unknown types and entries that fail their check are
        /// skipped.
        /// </summary>
        public List<GiftInfo> GetGiftInfos()
        {
            List<GiftInfo> rs = new List<GiftInfo>();
            int rewardGroupId = GetRewardGroupdId();
            foreach (KeyValuePair<string, ReleaseNewHeroGroupRewardInfo> data in GetConfig().rewards)
            {
                if (data.Value.groupdId == rewardGroupId)
                {
                    GiftInfo gift = null;
                    int qty = data.Value.quantity;
                    int configId = data.Value.configId;
                    switch (data.Value.type.ToLower())
                    {
                        case "gold":
                            if (qty > 0)
                            {
                                gift = new GiftInfo(GiftType.GOLD, qty, string.Empty);
                            }
                            break;
                        case "hero":
                            if (configId > 0)
                            {
                                gift = new GiftInfo(GiftType.HERO, qty, configId.ToString());
                            }
                            break;
                        case "scroll":
                            if (configId > 0)
                            {
                                gift = new GiftInfo(GiftType.SCROLL, qty, configId.ToString());
                            }
                            break;
                        case "equipment":
                            if (configId > 0)
                            {
                                gift = new GiftInfo(GiftType.ITEM, qty, configId.ToString());
                            }
                            break;
                        case "clover":
                            if (qty > 0)
                            {
                                gift = new GiftInfo(GiftType.CLOVER, qty, string.Empty);
                            }
                            break;
                        default:
                            break;
                    }

                    if (gift != null)
                    {
                        rs.Add(gift);
                    }
                }
            }
            return rs;
        }

        /// <summary>
        /// Lists where a material drops during the current event, taking only drops with a positive
        /// rate. Place names are matched case-sensitively. Each place appears once, in the order it
        /// is first met, and unknown names are ignored.
        /// </summary>
        public List<MaterialDropPlace> GetMaterialDropPlaces(int materialId)
        {
            List<MaterialDropPlace> rs = new List<MaterialDropPlace>();
            int eventId = GetEventId();
            foreach (KeyValuePair<string, ReleaseNewHeroDropInfo> dropInfo in GetConfig().drops)
            {
                ReleaseNewHeroDropInfo drop = dropInfo.Value;
                if (drop.eventId == eventId && drop.materialId == materialId && drop.rate > 0)
                {
                    switch (drop.dropPlace)
                    {
                        case "Scenario":
                            if (!rs.Contains(MaterialDropPlace.SCENARIO))
                            {
                                rs.Add(MaterialDropPlace.SCENARIO);
                            }
                            break;
                        case "Tower":
                            if (!rs.Contains(MaterialDropPlace.TOWER))
                            {
                                rs.Add(MaterialDropPlace.TOWER);
                            }
                            break;
                        case "DailyBoss":
                            if (!rs.Contains(MaterialDropPlace.DAILYBOSS))
                            {
                                rs.Add(MaterialDropPlace.DAILYBOSS);
                            }
                            break;
                        case "DefenseMode":
                            if (!rs.Contains(MaterialDropPlace.DEFENSEMODE))
                            {
                                rs.Add(MaterialDropPlace.DEFENSEMODE);
                            }
                            break;
                        default:
                            break;
                    }
                }

            }
            return rs;
        }
    }
}
