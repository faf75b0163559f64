/*
 * Answers UI and event questions from two shared sources fetched through Service.Get: the event
 * configuration from ConfigManager and the player's event progress in UserData. SetGiftIcon fills
 * a gift's icon, background and count on NGUI widgets. GetEventInfo decides whether an event of a
 * type is running now by parsing its from and to times, and each HasXGiftCanClaim check starts
 * from it before reading the player's claim data. The free-key methods compare only the current
 * hour, from RotTime.GetCurrentTimeWithTimeZone, against each FreeKeyGift's start hour and
 * duration, walking the configured gifts by index.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.config;
using rot.net;
using UnityEngine;

namespace rot.tools.gameEvent
{
    public static class GameEventTool
    {
        /// <summary>
        /// Loads the icon atlas from Resources on each call and sets the background to the one-star
        /// coupon background before the switch. Types without a case therefore keep that
        /// background, the new atlas and whatever sprite name the icon had. The count shown is
        /// quantity times mulVip, passed through Utils.NumberFormat, so 5 keys with mulVip 2 show
        /// the formatted 10. A null quantity label skips all count text.
        /// </summary>
        public static void SetGiftIcon(GiftInfo giftInfo, UISprite icon, UISprite bg, UILabel quantity = null, int mulVip = 1)
        {
            GameObject iconAtlas = Resources.Load<GameObject>("Atlases/Icon/iconAtlas1");
            UIAtlas atlas = iconAtlas.GetComponent<UIAtlas>();
            icon.atlas = atlas;
            bg.spriteName = Utils.GetCouponBg(1, bg);
            if (quantity != null)
            {
                quantity.text = Utils.NumberFormat(giftInfo.quantity * mulVip);
            }
            switch (giftInfo.type)
            {
                case GiftType.DUNGEON_KEY:
                    icon.spriteName = "dungeonKey";
                    if (quantity != null)
                    {
                        quantity.text = Utils.NumberFormat(giftInfo.quantity * mulVip);
                    }
                    break;
                case GiftType.GEM:
                    icon.spriteName = "packgem";
                    if (quantity != null)
                    {
                        quantity.text = Utils.NumberFormat(giftInfo.quantity * mulVip);
                    }
                    break;
                case GiftType.GOLD:
                    icon.spriteName = "packgold";
                    if (quantity != null)
                    {
                        quantity.text = Utils.NumberFormat(giftInfo.quantity * mulVip);
                    }
                    break;
                case GiftType.HERO:
                    // Hero gifts take their icon from the hero advance stats found by the gift's
                    // config id.
                    HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(giftInfo.GetConfigId());
                    icon.spriteName = Utils.GetHeroIcon(stats, icon);
                    if (quantity != null)
                    {
                        quantity.text = Utils.NumberFormat(giftInfo.quantity * mulVip);
                    }
                    break;
                case GiftType.ITEM:
                    // An EquipmentData with zeros for its other two arguments is built only to
                    // read back a config id for the icon lookup.
                    EquipmentData eData = new EquipmentData(giftInfo.GetEquipmentConfigId(), 0, 0);
                    icon.spriteName = Utils.GetEquipmentIcon(eData.GetConfigId(), icon);
                    if (quantity != null)
                    {
                        quantity.text = Utils.NumberFormat(giftInfo.quantity * mulVip);
                    }
                    break;
                case GiftType.RAID_TICKET:
                    icon.spriteName = "raidTicket";
                    if (quantity != null)
                    {
                        quantity.text = Utils.NumberFormat(giftInfo.quantity * mulVip);
                    }
                    break;
                case GiftType.RANDOM_COUPON:
                    // Random coupons replace the default background with one for the coupon's
                    // highest star, using the coupon found by the gift's config id.
                    RandomCouponConfig config_rc = Service.Get<ConfigManager>().GetRandomCouponConfig();
                    CouponInfo coupon = config_rc.GetCouponInfoById(giftInfo.GetConfigId());
                   
                    icon.spriteName = Utils.GetCouponIcon(coupon, icon);
                    bg.spriteName = Utils.GetCouponBg(coupon.MaxStar(), bg);
                    if (quantity != null)
                    {
                        quantity.text = Utils.NumberFormat(giftInfo.quantity * mulVip);
                    }
                    break;
                case GiftType.SCROLL:
                    // Scroll gifts set the background to the sprite named empty.
                    bg.spriteName = "empty";
                    icon.spriteName = Utils.GetScrollIcon(giftInfo.GetConfigId(), icon);
                    if (quantity != null)
                    {
                        quantity.text = Utils.NumberFormat(giftInfo.quantity * mulVip);
                    }
                    break;
                case GiftType.ARENA_KEY:
                    icon.spriteName = "pvpKey";
                    if (quantity != null)
                    {
                        quantity.text = Utils.NumberFormat(giftInfo.quantity * mulVip);
                    }
                    break;
                case GiftType.TOWER_KEY:
                    icon.spriteName = "towerKey";
                    if (quantity != null)
                    {
                        quantity.text = Utils.NumberFormat(giftInfo.quantity * mulVip);
                    }
                    break;

            }
        }

        /// <summary>
        /// True when the current hour h meets gift.time &lt;= h &lt; gift.time + gift.duration, and
        /// minutes are ignored. With time 12 and duration 2, hours 12 and 13 pass and 14 fails. A
        /// window whose end passes 24 stays open until midnight, since the hour never exceeds 23.
        /// </summary>
        public static bool InFreeKeyEventDuration(FreeKeyGift gift)
        {
            return RotTime.GetCurrentTimeWithTimeZone().Hour < gift.time + gift.duration && !(RotTime.GetCurrentTimeWithTimeZone().Hour < gift.time);
        }

        /// <summary>
        /// True as soon as any configured free-key gift has its hour window open; false when there
        /// are no gifts.
        /// </summary>
        public static bool InFreeKeyEventDuration()
        {
            EventConfig config = Service.Get<ConfigManager>().GetEventConfig();
            for (int i = 0; i < config.freeKeys.Count; i++)
            {
                FreeKeyGift gift = config.GetFreeKeyGift(i);
                if (InFreeKeyEventDuration(gift))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks the configured events of the type, keeping only entries whose type string equals
        /// the enum name. It returns the first whose from and to both parse and whose bounds,
        /// inclusive at both ends, hold the current time. Entries with an unparsable time are
        /// skipped rather than treated as open, and null means no event of the type is running.
        /// </summary>
        public static EventInfo GetEventInfo(GameEventType type)
        {
            EventConfig config = Service.Get<ConfigManager>().GetEventConfig();
            List<EventInfo> eventInfoList = config.GetEventInfoByType(type);
            for (int i = 0; i < eventInfoList.Count; ++i)
            {
                if (eventInfoList[i].type == type.ToString())
                {
                    DateTime fromTime;
                    bool canParse1 = Utils.GetEventTime(eventInfoList[i].from, out fromTime);
                    DateTime toTime;
                    bool canParse2 = Utils.GetEventTime(eventInfoList[i].to, out toTime);
                    DateTime currentTimeWithTimeZone = RotTime.GetCurrentTimeWithTimeZone();
                    if (canParse1 && canParse2 && currentTimeWithTimeZone >= fromTime && currentTimeWithTimeZone <= toTime)
                    {
                        return eventInfoList[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Index of the first gift, in config order, whose hour window holds the current hour; -1
        /// when none does.
        /// </summary>
        public static int GetFreeKeyIDInCurrentTime()
        {
            EventConfig config = Service.Get<ConfigManager>().GetEventConfig();
            for (int i = 0; i < config.freeKeys.Count; i++)
            {
                FreeKeyGift gift = config.GetFreeKeyGift(i);
                if (InFreeKeyEventDuration(gift))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Walks gifts in config order and stops at the first that either starts later today,
        /// returning its index, or has its window open now. For an open window, a true
        /// HasClaimFreeKey(i) moves on to i + 1, held at the last index, while false keeps i. For
        /// example, with gifts at hours 8 and 12, each lasting 2, at hour 10 gift 0 is neither
        /// ahead nor open and gift 1 starts later, so 1 is returned. When every window has passed,
        /// 0 is returned.
        /// </summary>
        public static int GetIDFreeKey()
        {
            EventConfig config = Service.Get<ConfigManager>().GetEventConfig();
            for (int i = 0; i < config.freeKeys.Count; i++)
            {
                FreeKeyGift gift = config.GetFreeKeyGift(i);
                if (RotTime.GetCurrentTimeWithTimeZone().Hour < gift.time)
                {
                    return i;
                }
                else if (InFreeKeyEventDuration(gift))
                {
                    return HasClaimFreeKey(i) ? i + 1 >= config.freeKeys.Count ? i : i + 1 : i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Scans the player's received free-key ids. A match returns false, and no match, including
        /// an empty array, returns true.
        /// </summary>
        public static bool HasClaimFreeKey(int id)
        {
            for (int i = 0; i < Service.Get<UserData>().eventData.freeKeyData.receivedKeys.Length; i++)
            {
                if (Service.Get<UserData>().eventData.freeKeyData.receivedKeys[i] == id)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// GetIDFreeKey runs first, and its gift is fetched before any check. A true result needs a
        /// running FreeKey event, that gift's window open now, and HasClaimFreeKey returning false,
        /// which means its index is present in the received keys.
        /// </summary>
        public static bool HasFreeKeyGiftCanClaim()
        {
            EventConfig config = Service.Get<ConfigManager>().GetEventConfig();
            int idFreeKey = GetIDFreeKey();
            FreeKeyGift freeGift = config.GetFreeKeyGift(idFreeKey);
            return GetEventInfo(GameEventType.FreeKey) != null && InFreeKeyEventDuration(freeGift) && !HasClaimFreeKey(idFreeKey);
        }

        /// <summary>
        /// Compares counts only. It is true while a level-up event runs and fewer gifts are claimed
        /// than received, for example 3 received and 2 claimed; which ids were claimed is not
        /// compared.
        /// </summary>
        public static bool HasLevelUpGiftCanClaim()
        {
            LevelUpGiftData levelUpData = Service.Get<UserData>().eventData.levelUpGiftData;
            if (GetEventInfo(GameEventType.LevelUpGift) != null && levelUpData.receivedGifts.Length > 0 && levelUpData.claimedGifts.Length < levelUpData.receivedGifts.Length)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same length test as the level-up check, applied to the newbie event and its gift data.
        /// </summary>
        public static bool HasNewbieGiftCanClaim()
        {
            NewbieGiftData newbieData = Service.Get<UserData>().eventData.newbieGiftData;
            if (GetEventInfo(GameEventType.NewbieGift) != null && newbieData.receivedGifts.Length > 0 && newbieData.claimedGifts.Length < newbieData.receivedGifts.Length)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the scenario-clear event runs and at least one received reward is still
        /// unclaimed; an empty reward list gives false.
        /// </summary>
        public static bool HasScenarioClearGiftCanClaim()
        {
            ScenarioClearData scenarioClearData = Service.Get<UserData>().eventData.scenarioClearData;
            if (GetEventInfo(GameEventType.ScenarioClear) == null)
            {
                return false;
            }
            for (int i = 0; i < scenarioClearData.receivedRewards.Length; i++)
            {
                if (!scenarioClearData.receivedRewards[i].claimed)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the player's progress for the running gem-accumulation event by that event's id.
        /// It then checks the configured accumulation tiers in order and returns true at the first
        /// achieved but unclaimed one.
        /// </summary>
        public static bool HasInchargeGiftCanClaim()
        {
            EventInfo eventInfo = GameEventTool.GetEventInfo(GameEventType.GemAccumulation);
            if (eventInfo == null)
            {
                return false;
            }
            GemAccumulationByEvent gemAccByEvent = Service.Get<UserData>().eventData.gemAccumulationData.GetEventData(eventInfo.id);
            var gemAccAll = Service.Get<ConfigManager>().GetEventGemAccumulationRewardConfig().GetAllAccumulations();
            for (int i = 0; i < gemAccAll.Length; i++)
            {
                int id = gemAccAll[i].id;
                if (gemAccByEvent.CheckAchieved(id) && !gemAccByEvent.CheckClaimed(id))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
