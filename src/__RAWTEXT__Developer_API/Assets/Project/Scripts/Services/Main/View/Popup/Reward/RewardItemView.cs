/*
 * Renders one reward entry in a popup: name, quantity, icon, star and quality background, chosen
 * by the reward's item type, plus an optional entrance animation. Awake caches every UITweener on
 * the object. InitFx, called after Awake, stamps the inspector duration and delay onto those
 * tweens and parks them at their start. Play then restarts them, but only while the object is
 * active in the hierarchy. ShowReward clears and activates the view through SetActive, applies
 * default backgrounds and fills the fields per type. It then asks the atlas helper to load what
 * the children need.
 */
using drataTo.Utils.Core;

using UnityEngine;

using rot.net.model;
using rot.main.story;

namespace rot.main.view
{

    public class RewardItemView : MonoBehaviour
    {
        public UILabel nameLb;
        public UILabel quantityLb;
        public UISprite qualitySprite;
        public UISprite iconSprite;
        public UISprite starSprite;
        /// <summary>
        /// Copied onto every cached tween by InitFx; the values are used in whatever time units
        /// UITweener expects.
        /// </summary>
        public float duration;
        public float delay;
        /// <summary>
        /// Filled once in Awake from components on this same object, so InitFx and Play need Awake
        /// to have run first or the array is null.
        /// </summary>
        UITweener[] tweens;
        void Awake()
        {
            tweens = GetComponents<UITweener>();
        }

        public void InitFx()
        {
            // Each tween is reset and then disabled, so nothing animates until Play calls
            // PlayForward.
            for (int i = 0; i < tweens.Length; i++)
            {
                tweens[i].duration = duration;
                tweens[i].delay = delay;
                tweens[i].ResetToBeginning();
                tweens[i].enabled = false;
            }
        }

        public void ShowReward(ItemInfo rInfo)
        {
            // SetActive also blanks the name, icon and star, so a reused view does not keep
            // sprites from a previous reward of another type.
            SetActive(true);
            starSprite.spriteName = string.Empty;
            string heroName = string.Empty;
            int star;


            // The optional sprite on the root object is reset to the default frame; only the
            // Scroll case blanks it afterwards.
            UISprite sprite = GetComponent<UISprite>();
            if (sprite)
            {
                sprite.spriteName = "reward-item-bg";
            }
            qualitySprite.spriteName = "bg_quality_1";
            // The quantity shows only when it is above one. A quantity of 1 or 0 leaves the label
            // empty, while 1500 is passed through NumberFormat.
            quantityLb.text = rInfo.quantity > 1 ? Utils.NumberFormat(rInfo.quantity) : string.Empty;
            // Every case sets the display name and icon. Cases that do not touch the star or
            // quality keep the blanked star and the bg_quality_1 default.
            switch (rInfo.type)
            {
                case ItemInfo.Type.Hero:
                    {
                        // A temporary HeroData built from the config ID supplies the advance
                        // stats. Its grade drives both the star icon and the quality background.
                        HeroData heroData = new HeroData(rInfo.GetConfigId(), HeroData.HeroFromType.CARD, 0);
                        heroName = Utils.GetHeroFullName(heroData.HeroAdvanceStats);
                        iconSprite.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, iconSprite);
                        star = heroData.HeroAdvanceStats.grade;
                        starSprite.spriteName = Utils.GetStarIcon(star);
                        starSprite.MakePixelPerfect();
                        qualitySprite.spriteName = Utils.GetHeroQualityBg(heroData.HeroAdvanceStats.grade);
                        break;
                    }
                case ItemInfo.Type.Equipment:
                    {
					// For equipment, the name, icon, star and quality background are all looked up
					// from the same config ID.
					EquipmentData equipmentData = new EquipmentData(rInfo.GetEquipmentConfigId(), 0, 0);
                        heroName = Utils.GetEquipmentName(equipmentData.GetConfigId());
                        iconSprite.spriteName = Utils.GetEquipmentIcon(equipmentData.GetConfigId(), iconSprite);
                        starSprite.spriteName = Utils.GetEquipmenStarIcon(equipmentData.GetConfigId());
                        starSprite.MakePixelPerfect();
                        qualitySprite.spriteName = Utils.GetEquipmentQualityBg(equipmentData.GetConfigId());
                        break;
                    }
                case ItemInfo.Type.SocketGem:
                    {
                        // The gem's grade feeds both the star icon and the quality background, the
                        // same way as for heroes.
                        GemData gemData = new GemData(rInfo.GetConfigId(), 0);
                        heroName = Utils.GetSocketGemName(gemData.stats);
                        iconSprite.spriteName = Utils.GetSocketGemIcon(gemData.stats, iconSprite);
                        star = gemData.stats.grade;
                        starSprite.spriteName = Utils.GetStarIcon(star);
                        starSprite.MakePixelPerfect();
                        qualitySprite.spriteName = Utils.GetSocketGemQualityBg(star);
                        break;
                    }
                case ItemInfo.Type.Gold:
                    {
                        heroName = Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.GOLD);
                        iconSprite.spriteName = Utils.GetGoldChest(iconSprite);
                        break;
                    }
                case ItemInfo.Type.Gem:
                    {
                        heroName = Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.GEM);
                        iconSprite.spriteName = Utils.GetGemPackIcon(iconSprite);
                        break;
                    }
                case ItemInfo.Type.Scroll:
                    {
                        heroName = Utils.GetScrollFullName(rInfo.GetConfigId());
                        iconSprite.spriteName = Utils.GetScrollIcon(rInfo.GetConfigId(), iconSprite);
                        // Scrolls drop the card frame: the root sprite is cleared and the quality
                        // background is set to the sprite named empty.
                        if (sprite)
                        {
                            sprite.spriteName = string.Empty;
                        }
                        qualitySprite.spriteName = "empty";
                        break;
                    }
                case ItemInfo.Type.RandomCoupon:
                    {
                        // The coupon record is needed only for the icon; the name is resolved
                        // directly from the config ID.
                        CouponInfo couponInfo = Service.Get<ConfigManager>().GetRandomCouponConfig().GetCouponInfoById(rInfo.GetConfigId());
                        heroName = Utils.GetRandomCouponName(rInfo.GetConfigId());
                        iconSprite.spriteName = Utils.GetCouponIcon(couponInfo, iconSprite);
                        break;
                    }
                case ItemInfo.Type.DefensePoint:
                    {
                        heroName = Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.DEFENSE_POINT);
                        iconSprite.spriteName = Utils.GetDefensePointIcon(iconSprite);
                        break;
                    }
                case ItemInfo.Type.GuildCoin:
                    {
                        heroName = Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.GUILD_DONATION_POPUP_GUILD_COIN);
                        iconSprite.spriteName = Utils.GetGuildCoinIcon(iconSprite);
                        break;
                    }
                case ItemInfo.Type.Material:
                    {
                        // Unlike the other cases, the icon helper's result is not assigned here.
                        // The icon is then resized to its native pixel size, and the quality
                        // background is fixed at bg_quality_3.
                        Utils.GetRelaseHeroMaterialIcon(rInfo.GetConfigId(), iconSprite);
                        iconSprite.MakePixelPerfect();
                        starSprite.spriteName = string.Empty;
                        heroName = Utils.GetReleaseNewHeroMaterialName(rInfo.GetConfigId());
                        qualitySprite.spriteName = "bg_quality_3";
                        break;
                    }
                case ItemInfo.Type.Clover:
                    {
                        heroName = Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.CLOVER);
                        iconSprite.spriteName = Utils.GetCloverIcon(iconSprite);
                        break;
                    }
                case ItemInfo.Type.RaidTicket:
                    {
                        heroName = Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.CHECK_IN_REWARD_RAIDTICKET_NAME);
                        iconSprite.spriteName = Utils.GetRaidTicketIcon(iconSprite);
                        break;
                    }
                case ItemInfo.Type.Shard:
                    {
                        ShardInfo shardInfo;
                        // Shard data is keyed by the config ID converted to a string, and the
                        // lines below need that key to be present.
                        Service.Get<ConfigManager>().GetTowerOfDevilsConfig().shardInfo.TryGetValue(rInfo.configId.ToString(), out shardInfo); 
                        heroName = Utils.GetShardName(shardInfo.shardID);
                        // The star sprite's name is "rock" followed by the text of whatever
                        // GetTowerHasShard returns for this shard. The sprite is then moved onto
                        // the icon's position.
                        starSprite.spriteName = "rock" + Service.Get<TowerOfDevilsManager>().GetTowerHasShard(shardInfo.shardID);
                        starSprite.MakePixelPerfect();
                        starSprite.transform.localPosition = iconSprite.transform.localPosition;
                        iconSprite.spriteName = Utils.GetShardIcon(shardInfo, iconSprite);
                        // Because the star now sits where the icon is, the icon is drawn one depth
                        // above it so the shard shows in front of the rock.
                        iconSprite.depth = starSprite.depth + 1;
                        iconSprite.MakePixelPerfect();
                    }
                    break;
            }
            // The name is set after the switch because SetActive cleared it; a type with no case
            // leaves it empty.
            nameLb.text = heroName;
            Utils.CheckAndLoadAllAtlasInObject(gameObject);
        }

        /// <summary>
        /// The text and sprites are cleared before toggling, so both showing and hiding leave no
        /// stale content behind.
        /// </summary>
        public void SetActive(bool val)
        {
            nameLb.text = string.Empty;
            iconSprite.spriteName = string.Empty;
            starSprite.spriteName = string.Empty;
            NGUITools.SetActive(gameObject, val);
        }

        public void Play()
        {
            // An inactive view is skipped so that its tweens are not restarted while hidden.
            if (!gameObject.activeInHierarchy)
                return;
            for (int i = 0; i < tweens.Length; i++)
            {
                tweens[i].ResetToBeginning();
                tweens[i].PlayForward();
            }
        }
    }
}
