/*
 * Holds the event tables loaded as string-keyed dictionaries and derives lookup structures from
 * them. MapValue must run before GetEventInfoByType, GetFreeKeyGifts or GetHotTimeDayConfig give
 * mapped results. It rebuilds hotTime from the gold and hero buff rows, caches free-key gifts
 * sorted by id, and groups events by type. Gift rows refer to scroll, hero, item and random-coupon
 * rows by ID. CheckInGift.GetGiftInfo and NewbieGift.GetGiftInfos resolve those IDs into GiftInfo
 * objects through the EventConfig held by the ConfigManager service.
 */
using System.Collections.Generic;
using rot.net;
using rot.tools.gameEvent;

public class EventConfig
{
    public Dictionary<string, EventInfo> events           = new Dictionary<string, EventInfo>();
    public Dictionary<string, CheckInGift> checkInGifts    = new Dictionary<string, CheckInGift>();
    public Dictionary<string, HeroGift> heroGifts        = new Dictionary<string, HeroGift>();
    public Dictionary<string, ItemGift> itemGifts        = new Dictionary<string, ItemGift>();
    public Dictionary<string, LevelUpGift> levelUpGifts    = new Dictionary<string, LevelUpGift>();
    public Dictionary<string, NewbieGift> newbieGifts    = new Dictionary<string, NewbieGift>();
    public Dictionary<string, RandomCouponGift> randomCouponGifts = new Dictionary<string, RandomCouponGift>();
    public Dictionary<string, ScrollGift> scrollGifts     = new Dictionary<string, ScrollGift>();
    public Dictionary<string, FreeKeyGift> freeKeys       = new Dictionary<string, FreeKeyGift>();
    public Dictionary<string, HotTimeDayConfig> hotTime       = new Dictionary<string, HotTimeDayConfig>();
    public Dictionary<string, BuffGoldDrop> buffGold       = new Dictionary<string, BuffGoldDrop>();
    public Dictionary<string, BuffHeroDrop> buffHeroDrop   = new Dictionary<string, BuffHeroDrop>();

    private List<LevelUpGift> leveUpGiftsToList;
    private List<NewbieGift> newbieGiftsToList;
    private List<FreeKeyGift> cacheFreeKeyGifts;

    private Dictionary<string, List<EventInfo>> dics = new Dictionary<string, List<EventInfo>>();

    /// <summary>
    /// The three steps touch separate fields, so their order does not matter.
    /// MapEventConfigWithType never clears dics, so every further call appends each event to its
    /// type list again.
    /// </summary>
    public void MapValue()
    {
        // hotTime add from buffGold  buffHero
        MapHotTimeConfig();
        MapFreeKeyConfig();
        MapEventConfigWithType();
    }

    /// <summary>
    /// Groups events by their type string, e.g. two events of type "A" form one two-item list under
    /// "A". GetEventInfoByType later matches these keys against GameEventType.ToString().
    /// </summary>
    private void MapEventConfigWithType()
    {
        foreach (var pair in events)
        {
            if (!dics.ContainsKey(pair.Value.type))
            {
                dics.Add(pair.Value.type, new List<EventInfo>());
            }
            dics[pair.Value.type].Add(pair.Value);
        }
    }

    /// <summary>
    /// Clears hotTime and rebuilds it. Gold rows are added before hero rows.
    /// </summary>
    private void MapHotTimeConfig()
    {
        hotTime.Clear();
        foreach (var pair in buffGold)
        {
            HotTimeDayConfig hotTimeDayConfig = new HotTimeDayConfig();
            // dayOfWeek is shifted down by 2 to form the key: dayOfWeek 2 gives id 0 and dayOfWeek
            // 8 gives 6.
            int id = pair.Value.dayOfWeek - 2;
            hotTimeDayConfig.id = id;
            hotTimeDayConfig.time = new float[] { (float)pair.Value.fromHour, (float)pair.Value.toHour };
            hotTimeDayConfig.type = DoubleResoucesType.GOLD.ToString();
            // Only the first row for a given id is stored, so a gold row keeps its day when a hero
            // row names the same day.
            if (!hotTime.ContainsKey(id.ToString()))
            {
                hotTime.Add(id.ToString(), hotTimeDayConfig);
            }
        }

        foreach (var pair in buffHeroDrop)
        {
            HotTimeDayConfig hotTimeDayConfig = new HotTimeDayConfig();
            int id = pair.Value.dayOfWeek - 2;
            hotTimeDayConfig.id = id;
            hotTimeDayConfig.time = new float[] { (float)pair.Value.fromHour, (float)pair.Value.toHour };
            hotTimeDayConfig.type = DoubleResoucesType.HERO.ToString();
            if (!hotTime.ContainsKey(id.ToString()))
            {
                hotTime.Add(id.ToString(), hotTimeDayConfig);
            }
        }
    }

    /// <summary>
    /// Copies the free-key gifts into a fresh list sorted by ascending id. GetFreeKeyGifts returns
    /// this list, and it is null until MapValue has run.
    /// </summary>
    private void MapFreeKeyConfig()
    {
        cacheFreeKeyGifts = new List<FreeKeyGift>();
        foreach (var pair in freeKeys)
        {
            cacheFreeKeyGifts.Add(pair.Value);
        }
        cacheFreeKeyGifts.Sort(ComparerFreeKey);
    }

    private int ComparerFreeKey(FreeKeyGift a, FreeKeyGift b)
    {
        return a.id.CompareTo(b.id);
    }

    /// <summary>
    /// Returns the shared grouped list itself, so a caller that changes it changes what later calls
    /// return. An unknown type gets a new empty list.
    /// </summary>
    public List<EventInfo> GetEventInfoByType(GameEventType type)
    {
        if (dics.ContainsKey(type.ToString()))
        {
            return dics[type.ToString()];
        }
        return new List<EventInfo>();
    }

    public FreeKeyGift GetFreeKeyGift(int id)
    {
        FreeKeyGift result;
        freeKeys.TryGetValue(id.ToString(), out result);
        return result;
    }

    public LevelUpGift GetLevelUpGift(int level)
    {
        LevelUpGift result;
        levelUpGifts.TryGetValue(level.ToString(), out result);
        return result;
    }

    public NewbieGift GetNewbieGift(int day)
    {
        NewbieGift result;
        newbieGifts.TryGetValue(day.ToString(), out result);
        return result;
    }

    /// <summary>
    /// Built once on first call and sorted by ascending level. Later changes to levelUpGifts do not
    /// show in the cached list.
    /// </summary>
    public List<LevelUpGift> GetListLevelUpGifts()
    {
        if (leveUpGiftsToList == null)
        {
            leveUpGiftsToList = new List<LevelUpGift>();
            foreach (var pair in levelUpGifts)
            {
                leveUpGiftsToList.Add(pair.Value);
            }
            leveUpGiftsToList.Sort(LevelUpGiftComparer);
        }
        return leveUpGiftsToList;
    }

    /// <summary>
    /// Built once on first call and sorted by ascending day. The same cached list is returned every
    /// time.
    /// </summary>
    public List<NewbieGift> GetListNewbieGifts()
    {
        if (newbieGiftsToList == null)
        {
            newbieGiftsToList = new List<NewbieGift>();
            foreach (var pair in newbieGifts)
            {
                newbieGiftsToList.Add(pair.Value);
            }
            newbieGiftsToList.Sort(NewbieGiftComparer);
        }
        return newbieGiftsToList;
    }

    public CheckInGift GetCheckInGift(int day)
    {
        CheckInGift result;
        checkInGifts.TryGetValue(day.ToString(), out result);
        return result;
    }

    public HotTimeDayConfig GetHotTimeDayConfig(int id)
    {
        HotTimeDayConfig result;
        hotTime.TryGetValue(id.ToString(), out result);
        return result;
    }

    public List<FreeKeyGift> GetFreeKeyGifts()
    {
        return cacheFreeKeyGifts;
    }

    private int LevelUpGiftComparer(LevelUpGift a, LevelUpGift b)
    {
        return a.level.CompareTo(b.level);
    }

    private int NewbieGiftComparer(NewbieGift a, NewbieGift b)
    {
        return a.day.CompareTo(b.day);
    }
}

public class EventInfo
{
    public int id { get; set; }
    public string type { get; set; }
    public string from { get; set; }
    public string to { get; set; }
}

public class FreeKeyGift
{
    public int id { get; set; }
    public int time { get; set; }
    public int duration { get; set; }
    public int keys { get; set; }
}

/// <summary>
/// Unlike NewbieGift, the gift-ID fields have no -1 default in code. An ID the data leaves unset
/// reads as 0, which passes the &gt; -1 test in GetGiftInfo.
/// </summary>
public class CheckInGift
{
    public int id { get; set; }
    public int day { get; set; }
    public int mulVipRequirement { get; set; }
    public int mulVip { get; set; }
    public int gold { get; set; }
    public int gem { get; set; }
    public int scenarioKey { get; set; }
    public int raidTicket { get; set; }
    public int scrollGiftId { get; set; }
    public int heroGiftId { get; set; }
    public int itemGiftId { get; set; }
    public int randomCouponGiftId { get; set; }

    /// <summary>
    /// Picks one reward by priority. The first positive amount among gold, gem, scenarioKey and
    /// raidTicket wins. Otherwise the first ID above -1 among scroll, hero, item and random-coupon
    /// wins, and that ID is looked up in eventConfig. For example, gold 0, gem 50 and scrollGiftId
    /// 3 give GEM with quantity 50, and the scroll is ignored. When nothing matches, the result
    /// keeps the GiftInfo defaults: GOLD type, quantity 0, null configId.
    /// </summary>
    public GiftInfo GetGiftInfo()
    {
        EventConfig eventConfig = drataTo.Utils.Core.Service.Get<ConfigManager>().GetEventConfig();
        GiftInfo giftInfo = new GiftInfo();
        if (gold > 0)
        {
            giftInfo.type = GiftType.GOLD;
            giftInfo.quantity = gold;
        }
        else if (gem > 0)
        {
            giftInfo.type = GiftType.GEM;
            giftInfo.quantity = gem;
        }
        else if (scenarioKey > 0)
        {
            giftInfo.type = GiftType.DUNGEON_KEY;
            giftInfo.quantity = scenarioKey;
        }
        else if (raidTicket > 0)
        {
            giftInfo.type = GiftType.RAID_TICKET;
            giftInfo.quantity = raidTicket;
        }
        else if (scrollGiftId > -1)
        {
            // The indexer throws KeyNotFoundException when the ID has no row in the gift table.
            // The same holds for the hero, item and random-coupon branches.
            ScrollGift scrollGift = eventConfig.scrollGifts[scrollGiftId.ToString()];
            giftInfo.type = GiftType.SCROLL;
            giftInfo.configId = scrollGift.configId.ToString();
            giftInfo.quantity = scrollGift.quantity;
        }
        else if (heroGiftId > -1)
        {
            HeroGift heroGift = eventConfig.heroGifts[heroGiftId.ToString()];
            giftInfo.type = GiftType.HERO;
            giftInfo.configId = heroGift.configId.ToString();
            giftInfo.quantity = heroGift.quantity;
        }
        else if (itemGiftId > -1)
        {
            ItemGift itemGift = eventConfig.itemGifts[itemGiftId.ToString()];
            giftInfo.type = GiftType.ITEM;
            // ItemGift names this field confiId.
            giftInfo.configId = itemGift.confiId.ToString();
            giftInfo.quantity = itemGift.quantity;
        }
        else if (randomCouponGiftId > -1)
        {
            RandomCouponGift randomCouponGift = eventConfig.randomCouponGifts[randomCouponGiftId.ToString()];
            giftInfo.type = GiftType.RANDOM_COUPON;
            giftInfo.configId = randomCouponGift.configId.ToString();
            giftInfo.quantity = randomCouponGift.quantity;
        }
        // The VIP fields are copied whichever reward branch ran.
        giftInfo.canMulVip = IsMulWithVip();
        giftInfo.vipRequire = mulVipRequirement;
        giftInfo.mulVip = mulVip;
        return giftInfo;
    }

    public bool IsMulWithVip()
    {
        // True only for a multiplier of 2 or more, so a multiplier of 1 or 0 means no VIP bonus.
        return mulVip > 1;
    }
}

public class ScrollGift
{
    public int id { get; set; }
    public int configId { get; set; }
    public int quantity { get; set; }
}

public class HeroGift
{
    public int id { get; set; }
    public int configId { get; set; }
    public int quantity { get; set; }
}

public class ItemGift
{
    public int id { get; set; }
    public int confiId { get; set; }
    public int quantity { get; set; }
}

public class RandomCouponGift
{
    public int id { get; set; }
    public int configId { get; set; }
    public int quantity { get; set; }
}

/// <summary>
/// Gets its reward list from the inherited GetGiftInfos. Its own id property hides NewbieGift.id,
/// and its private cache field is separate from the base class's cache.
/// </summary>
public class LevelUpGift : NewbieGift
{
    private List<GiftInfo> cache;

    public LevelUpGift()
    {

    }

    public int id { get; set; }

    public int level { get; set; }
}

public class NewbieGift : WrapContentData
{
    public int id { get; set; }

    public int day { get; set; }

    public int gold { get; set; }

    public int gem { get; set; }

    public int raidTicket { get; set; }

    public int scrollGiftId { get; set; }

    public int randomCouponGiftId { get; set; }

    public int heroGiftId { get; set; }

    /// <summary>
    /// -1 marks a gift ID as absent, which GetGiftInfos checks with &gt;= 0.
    /// </summary>
    public NewbieGift()
    {
        heroGiftId = -1;
        randomCouponGiftId = -1;
        scrollGiftId = -1;
    }

    private List<GiftInfo> cache;

    /// <summary>
    /// Builds the list once and returns that same cached list on later calls. The order is gem,
    /// raid ticket, scroll, gold, random coupon, hero. The scroll and hero entries are checked
    /// against the hero config's visibility rules, and only on the first call. For gem, raid ticket
    /// and gold, configId is the amount as text, the same rule the GiftInfo constructor follows.
    /// Referenced gift IDs must exist in eventConfig, or the indexers throw.
    /// </summary>
    public virtual List<GiftInfo> GetGiftInfos()
    {
        EventConfig eventConfig = drataTo.Utils.Core.Service.Get<ConfigManager>().GetEventConfig();
        if (cache == null)
        {
            cache = new List<GiftInfo>();
            if (gem > 0)
            {
                GiftInfo giftInfo = new GiftInfo();
                giftInfo.type = GiftType.GEM;
                giftInfo.configId = gem.ToString();
                giftInfo.quantity = gem;
                cache.Add(giftInfo);
            }
            if (raidTicket > 0)
            {
                GiftInfo giftInfo = new GiftInfo();
                giftInfo.type = GiftType.RAID_TICKET;
                giftInfo.configId = raidTicket.ToString();
                giftInfo.quantity = raidTicket;
                cache.Add(giftInfo);
            }
            if (scrollGiftId >= 0)
            {
                GiftInfo giftInfo = new GiftInfo();
                ScrollGift scrollGift = eventConfig.scrollGifts[scrollGiftId.ToString()];
                giftInfo.type = GiftType.SCROLL;
                giftInfo.configId = scrollGift.configId.ToString();
                giftInfo.quantity = scrollGift.quantity;
                // A scroll reward is added only when the hero config reports its configId group as
                // visible.
                bool isVisible = drataTo.Utils.Core.Service.Get<ConfigManager>().GetHeroConfig().IsVisibleGroup(scrollGift.configId);
                if (isVisible)
                {
                    cache.Add(giftInfo);
                }
            }
            if (gold > 0)
            {
                GiftInfo giftInfo = new GiftInfo();
                giftInfo.type = GiftType.GOLD;
                giftInfo.configId = gold.ToString();
                giftInfo.quantity = gold;
                cache.Add(giftInfo);
            }
            if (randomCouponGiftId >= 0)
            {
                GiftInfo giftInfo = new GiftInfo();
                RandomCouponGift randomCouponGift = eventConfig.randomCouponGifts[randomCouponGiftId.ToString()];
                giftInfo.type = GiftType.RANDOM_COUPON;
                giftInfo.configId = randomCouponGift.configId.ToString();
                giftInfo.quantity = randomCouponGift.quantity;
                cache.Add(giftInfo);
            }
            if (heroGiftId >= 0)
            {
                HeroGift heroGift = eventConfig.heroGifts[heroGiftId.ToString()];
                GiftInfo giftInfo = new GiftInfo();
                giftInfo.type = GiftType.HERO;
                giftInfo.configId = heroGift.configId.ToString();
                giftInfo.quantity = heroGift.quantity;
                HeroAdvanceStats had = drataTo.Utils.Core.Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroGift.configId);
                // A hero reward is added only when the hero's advance stats report it visible.
                if (had.IsVisible())
                {
                    cache.Add(giftInfo);
                }
            }
        }
        return cache;
    }
}

/// <summary>
/// Describes one reward. By default it is a stackable GOLD reward with no VIP multiplier.
/// </summary>
public class GiftInfo
{
    public bool canMulVip;
    public int mulVip;
    public string configId;
    public int vipRequire;
    public int quantity;
    public GiftType type = GiftType.GOLD;
    public bool stackable = true;

    public GiftInfo() { }

    /// <summary>
    /// Types that name a specific config (hero, item, scroll, random coupon, socket gem, random
    /// equipment) keep the configId passed in. Every other type stores the quantity as text, e.g.
    /// GEM with quantity 50 gets configId "50" and ignores the argument.
    /// </summary>
    public GiftInfo(GiftType giftType, int quantity, string configId = "")
    {
        type = giftType;
        this.quantity = quantity;
        if (giftType != GiftType.HERO
            && giftType != GiftType.ITEM
            && giftType != GiftType.SCROLL
            && giftType != GiftType.RANDOM_COUPON
            && giftType != GiftType.SOCKET_GEM
            && giftType != GiftType.RANDOM_EQUIPMENT)
        {
            this.configId = quantity.ToString();
        }
        else
        {
            this.configId = configId;
        }
    }

    /// <summary>
    /// A configId that parses as an integer goes through Utils.GetEquipmentConfigId. Any other
    /// configId is treated as JSON and mapped to EquipmentConfigId with LitJson2.
    /// </summary>
    public EquipmentConfigId GetEquipmentConfigId()
    {
        int configId = GetConfigId();
        if (configId != -1)
        {
            return Utils.GetEquipmentConfigId(configId);
        }

        return LitJson2.JsonMapper.ToObject<EquipmentConfigId>(this.configId);
    }

    /// <summary>
    /// Returns -1 for a null, empty or non-integer configId. A stored "-1" also returns -1 and
    /// cannot be told apart from those cases.
    /// </summary>
    public int GetConfigId()
    {
        if (!string.IsNullOrEmpty(configId))
        {
            int result;
            bool succeed = int.TryParse(configId, out result);
            if (succeed)
            {
                return result;
            }
            else
                return -1;
        }

        return -1;
    }
}

/// <summary>
/// The setters return the same instance, so calls can be chained. Each instance starts with its own
/// WEAPON type and grade array {1, 1}.
/// </summary>
public class RandomEquipmentGiftInfo : GiftInfo
{
    public EquipmentType equipmentType = EquipmentType.WEAPON;
    public int[] gradeArray = { 1, 1 };
    public RandomEquipmentGiftInfo()
    {
        this.type = GiftType.RANDOM_EQUIPMENT;
    }

    public RandomEquipmentGiftInfo SetType(EquipmentType type)
    {
        this.equipmentType = type;
        return this;
    }

    public RandomEquipmentGiftInfo SetGrade(int[] grades)
    {
        // Keeps the caller's array reference, so later changes to that array show through.
        gradeArray = grades;
        return this;
    }
}
