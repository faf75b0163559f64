/*
 * Event state grouped in one container, with one small class per event type. Lookups scan an array
 * for the first entry with a matching id and return null when there is none. Add methods build new
 * arrays rather than resizing the old ones. TwoOfAKindData tracks flips and scenario clears, and
 * caps the clears it reports using limits from ConfigManager.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;

namespace rot.net
{
    public class EventData
    {
        public FirstPurchase[] firstPurchasesData;
        public FirstTopUp firstTopUpData;
        public LevelUpGiftData levelUpGiftData;
        public NewbieGiftData newbieGiftData;
        public CheckInData checkInData;
        public FreeKeyData freeKeyData;
        public ScenarioClearData scenarioClearData;
        public GemAccumulationData gemAccumulationData;
        public EventPackageData eventPackageData;
        public HopscotchxData hopscotchxData;
        public CheckInGemData checkInGemData;
        public TwoOfAKindData twoOfAKindData;

        public EventData()
        {
        }

        /// <summary>
        /// Replaces any existing hopscotch data with a new object whose fields are all zero.
        /// </summary>
        public void AddNewHopscotchData()
        {
            hopscotchxData = new HopscotchxData();
        }
    }

    public class TwoOfAKindData
    {
        public int id;
        public Map map;
        public int flipChance;
        public int flipChanceAcquiredToday;
        public int scenarioClearToday;

        public TwoOfAKindData()
        {
        }

        /// <summary>
        /// Raises both the spendable chances and today's acquired count by the same amount; a
        /// negative count lowers both.
        /// </summary>
        public void AddFlipChance(int count = 1)
        {
            flipChance += count;
            flipChanceAcquiredToday += count;
        }

        public void AddScenarioClear(int count = 1)
        {
            scenarioClearToday += count;
        }

        /// <summary>
        /// The cap is the maximum flip chances per day times the scenario-to-flip rate, read from
        /// config on each call. Example: 3 and 5 give a cap of 15, so 18 clears report 15 and 7
        /// clears report 7.
        /// </summary>
        public int GetScenarioClear()
        {
            var configMgr = Service.Get<ConfigManager>();
            var constantConfig = configMgr.GetConstantConfig();
            var maxScenarioClear = constantConfig.eventTwoOfAKindMaxFlipChancePerDay
                                   * constantConfig.eventTwoOfAKindScenarioToFlipChanceRate;
            return scenarioClearToday > maxScenarioClear
                ? maxScenarioClear
                : scenarioClearToday;
        }
    }

    public class Map
    {
        public MapItem[] items;

        public Map()
        {
        }

        /// <summary>
        /// Returns the first item with the given order, or null.
        /// </summary>
        public MapItem GetItemByOrder(int order)
        {
            for (int i = 0; i < items.Length; i++)
            {
                if(items[i].order == order)
                {
                    return items[i];
                }   
            }
            return null;
        }

        /// <summary>
        /// Replaces the first item with the same id; an id not on the map changes nothing and is
        /// not added.
        /// </summary>
        public void SetItem(MapItem _item)
        {
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].id == _item.id)
                {
                    items[i] = _item;
                    break;
                }
            }
        }
    }

    public class MapItem
    {
        public int id;
        public int cardId;
        public int order;
        public bool flipped;
        public int flipId;
        public bool matched;

        public MapItem()
        {
        }
    }

    public class CheckInGemData
    {
        public int eventId;
        public int checkInCount;
        public bool justCheckedIn;

        public CheckInGemData()
        {
        }
    }

    public class HopscotchxData
    {
        public int eventId;
        public int rollChances;
        public int expendedScenarioKeys;
        public int currentSpaceId;
        public int resetCount;

        public HopscotchxData()
        {
        }
    }

    public class EventPackageData
    {
        public EventPackageByEvent[] eventPackageByEvents;

        public EventPackageData()
        {
        }

        /// <summary>
        /// Returns the first record for the event, or null when the event has no package purchases
        /// recorded.
        /// </summary>
        public EventPackageByEvent GetEventPackageByEventwithEventId(int eventId)
        {
            for (int i = 0; i < eventPackageByEvents.Length; i++)
            {
                if (eventPackageByEvents[i].eventId == eventId) return eventPackageByEvents[i];
            }

            return null;
        }
    }

    public class EventPackageByEvent
    {
        public int eventId;
        public EventPackagePurchasedProduct[] purchasedProducts;

        public EventPackageByEvent()
        {
        }

        /// <summary>
        /// Returns the purchase record for the product within this event, or null if it was never
        /// bought here.
        /// </summary>
        public EventPackagePurchasedProduct GetEventPackagePurchasedProduct(int productId)
        {
            for (int i = 0; i < purchasedProducts.Length; i++)
            {
                if (purchasedProducts[i].productId == productId) return purchasedProducts[i];
            }

            return null;
        }
    }

    public class EventPackagePurchasedProduct
    {
        public int productId;
        public int purchaseCount;

        public EventPackagePurchasedProduct()
        {
        }
    }

    public class GemAccumulationData
    {
        public GemAccumulationByEvent[] gemAccumulationByEvents;

        public GemAccumulationData()
        {
        }

        /// <summary>
        /// Returns the first accumulation record for the event, or null.
        /// </summary>
        public GemAccumulationByEvent GetEventData(int eventId)
        {
            for (int i = 0; i < gemAccumulationByEvents.Length; i++)
            {
                if (gemAccumulationByEvents[i].eventId == eventId) return gemAccumulationByEvents[i];
            }

            return null;
        }
    }

    public class GemAccumulationByEvent
    {
        public int eventId;
        public int accumulatedGemSoFar;
        public int[] achievedAccumulationsSoFar;
        public int[] claimedAccumulationsSoFar;

        public GemAccumulationByEvent()
        {
        }

        public bool CheckAchieved(int id)
        {
            for (int i = 0; i < achievedAccumulationsSoFar.Length; i++)
            {
                if (achievedAccumulationsSoFar[i] == id) return true;
            }

            return false;
        }

        public bool CheckClaimed(int id)
        {
            for (int i = 0; i < claimedAccumulationsSoFar.Length; i++)
            {
                if (claimedAccumulationsSoFar[i] == id) return true;
            }

            return false;
        }

        /// <summary>
        /// Appends even when the id is already present, so callers that want one entry per id check
        /// CheckAchieved first; each call copies the array.
        /// </summary>
        public void AddAchieved(int id)
        {
            List<int> nData = new List<int>(achievedAccumulationsSoFar);
            nData.Add(id);
            achievedAccumulationsSoFar = nData.ToArray();
        }

        /// <summary>
        /// Same append as AddAchieved for the claimed list; nothing here checks that an id was
        /// achieved before it is claimed.
        /// </summary>
        public void AddClaimed(int id)
        {
            List<int> nData = new List<int>(claimedAccumulationsSoFar);
            nData.Add(id);
            claimedAccumulationsSoFar = nData.ToArray();
        }
    }

    public class FirstPurchase
    {
        public int eventId;
        public FirstPurchaseItem[] purchasedItems;

        public FirstPurchase()
        {
        }
    }

    public class FirstPurchaseItem
    {
        public int itemId;
        public int itemType;
        public string purchaseTimeInSeconds;

        public FirstPurchaseItem()
        {
        }
    }

    public class FirstTopUp
    {
        public string firstTopUpTimeInSeconds;

        public FirstTopUp()
        {
        }

        /// <summary>
        /// True only when the stored string parses to 0; a null, non-numeric or out-of-int-range
        /// string makes int.Parse throw.
        /// </summary>
        public bool IsFirstTopupAvailable()
        {
            return int.Parse(firstTopUpTimeInSeconds) == 0;
        }
    }
}
