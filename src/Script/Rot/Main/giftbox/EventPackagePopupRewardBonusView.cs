/*
 * Fills one reward slot of an event package popup. It loads the arena atlas into the icon and
 * activates the slot, then picks the icon sprite and label text from the gift's type. For coupons,
 * heroes and equipment it looks up config by the gift's config id. Hide only deactivates the slot,
 * so a later Show reuses the same widgets.
 */
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.giftbox
{
    public class EventPackagePopupRewardBonusView : MonoBehaviour
    {
        public UISprite sp_icon;
        public UILabel lb_value;

        public void Show(EventPackageType type, GiftInfo gift)
        {
            // The sprite names set below are looked up in this atlas, so it is assigned first on
            // every Show.
            UIAtlas atlas = Resources.Load<UIAtlas>("Atlases/ArenaAtlas");
            sp_icon.atlas = atlas;

            NGUITools.SetActiveSelf(gameObject, true);

            // A gift type not listed here leaves the sprite and label as the previous Show set
            // them.
            switch (gift.type)
            {
                case GiftType.GEM:
                    // Gem art depends on the package: BASIC_PACK gives giftbox_gem_1,
                    // STANDARD_PACK gives giftbox_gem_2, and every other package type gives
                    // giftbox_gem_3.
                    string spriteName = type == EventPackageType.BASIC_PACK ?
                       "giftbox_gem_1" :
                       type == EventPackageType.STANDARD_PACK ?
                       "giftbox_gem_2" : "giftbox_gem_3";

                    sp_icon.spriteName = spriteName;
                    lb_value.text = Utils.NumberFormat(gift.quantity);
                    break;
                case GiftType.GOLD:
                    sp_icon.spriteName = "giftbox_gold";
                    lb_value.text = Utils.NumberFormat(gift.quantity);
                    break;
                case GiftType.RANDOM_COUPON:
                    RandomCouponConfig randomCouponConfig = Service.Get<ConfigManager>().GetRandomCouponConfig();
                    CouponInfo couponInfo = randomCouponConfig.GetCouponInfoById(gift.GetConfigId());
                    sp_icon.spriteName = Utils.GetCouponIcon(couponInfo, sp_icon);
                    lb_value.text = Utils.GetRandomCouponName(couponInfo);
                    break;
                case GiftType.HERO:
                    HeroAdvanceStats heroAdvanceStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(gift.GetConfigId());
                    sp_icon.spriteName = Utils.GetHeroIcon(heroAdvanceStats, sp_icon);
                    lb_value.text = Utils.GetHeroShortName(gift.GetConfigId());
                    break;
                case GiftType.DUNGEON_KEY:
                    sp_icon.spriteName = Utils.GetDungeonKeyIcon(sp_icon);
                    // Keys show the raw count, while gem and gold amounts go through
                    // Utils.NumberFormat.
                    lb_value.text = gift.quantity.ToString();
                    break;
                case GiftType.ITEM:
                    EquipmentData equipmentData = new EquipmentData(gift.GetEquipmentConfigId(), 0, 0);
                    sp_icon.spriteName = Utils.GetEquipmentIcon(equipmentData.GetConfigId(), sp_icon);
                    lb_value.text = Utils.GetEquipmentName(equipmentData.GetConfigId());
                    break;
            }

            // Resizes the icon to the size of whichever sprite the switch chose.
            sp_icon.MakePixelPerfect();
        }

        public void Hide()
        {
            NGUITools.SetActiveSelf(gameObject, false);
        }
    }
}
