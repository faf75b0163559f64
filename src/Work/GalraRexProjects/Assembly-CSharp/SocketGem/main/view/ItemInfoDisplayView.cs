/*
 * Renders one item entry as an icon, a quality frame, a star row and quantity text, choosing the
 * sprite lookups by ItemInfo type. Show first activates the object, re-enables its own sprite,
 * sets the quantity text and hides the star background, so each type case only turns on what it
 * needs. The hero, equipment and gem cases build a temporary data object from the config ID to get
 * grade and stats. Hide deactivates the object.
 */
using drataTo.Utils.Core;
using UnityEngine;

using rot.net;
using rot.net.model;

namespace rot.main.view
{
    public class ItemInfoDisplayView : MonoBehaviour
    {
        public UISprite icon;
        public UISprite quality;
        public UISprite star;
        public UILabel quantity;
        public GameObject starBG;

        public void Show(ItemInfo data)
        {
            NGUITools.SetActive(gameObject, true);

            // The root sprite is optional. It is re-enabled on every Show because the scroll case
            // switches it off and the view may be reused for another item.
            UISprite sprite = GetComponent<UISprite>();
            if (sprite)
            {
                sprite.enabled = true;
            }

            // Quantities of 1 or less show no text. For example, 1 shows nothing, while 1500 shows
            // Utils.NumberFormat(1500). The scroll and coupon cases may overwrite this text.
            quantity.text = data.quantity > 1 ? Utils.NumberFormat(data.quantity) : string.Empty;

            // Reset before the switch so that a type without stars does not keep the background
            // from a previous item.
            NGUITools.SetActive(starBG, false);
            icon.type = UIBasicSprite.Type.Simple;

            // A type with no case here keeps the icon and quality sprite names from the previous
            // Show.
            switch (data.type)
            {
                case ItemInfo.Type.Hero:
                    // A throwaway HeroData built from the config ID supplies the advance stats for
                    // the icon and the grade for the frame and star.
                    HeroData heroData = new HeroData(data.GetConfigId(), 1, 0);
                    icon.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, icon);
                    quality.spriteName = Utils.GetHeroQualityBg(heroData.grade, quality);
                    star.spriteName = Utils.GetStarIcon(heroData.grade);
                    star.MakePixelPerfect();
                    NGUITools.SetActive(starBG, true);
                    break;
                case ItemInfo.Type.Equipment:
                    // Equipment is built from GetEquipmentConfigId. Its icon and frame then come
                    // from the built object's config ID, and its star from its grade.
                    EquipmentData equipmentData = new EquipmentData(data.GetEquipmentConfigId(), 0, 0);
                    icon.spriteName = Utils.GetEquipmentIcon(equipmentData.GetConfigId(), icon);
                    quality.spriteName = Utils.GetEquipmentQualityBg(equipmentData.GetConfigId(), quality);
                    star.spriteName = Utils.GetStarIcon(equipmentData.GetGrade());
                    star.MakePixelPerfect();
                    NGUITools.SetActive(starBG, true);
                    break;
                case ItemInfo.Type.SocketGem:
                    GemData data1 = new GemData(data.GetConfigId(), 0);
                    icon.spriteName = Utils.GetSocketGemIcon(data1.stats, icon);
                    quality.spriteName = Utils.GetSocketGemQualityBg(data1.stats.grade);
                    star.spriteName = Utils.GetStarIcon(data1.stats.grade);
                    star.MakePixelPerfect();
                    NGUITools.SetActive(starBG, true);
                    break;
                // Scrolls hide the root sprite, use the fixed quality sprite name shown, and
                // always show an x-prefixed quantity, even for a single scroll.
                case ItemInfo.Type.Scroll:
                    {
                        if (sprite)
                        {
                            sprite.enabled = false;
                        }

                        icon.spriteName = Utils.GetScrollIcon(data.GetConfigId(), icon);
                        quality.spriteName = "empty";
                        quantity.text = "x" + Utils.NumberFormat(data.quantity);
                        break;
                    }
                case ItemInfo.Type.RandomCoupon:
                    // Coupon info is looked up by config ID in the random coupon config. The frame
                    // follows the coupon's maximum star.
                    CouponInfo randomCoupon = Service.Get<ConfigManager>().GetRandomCouponConfig().GetCouponInfoById(data.GetConfigId());
                    icon.spriteName = Utils.GetCouponIcon(randomCoupon, icon);
                    quality.spriteName = Utils.GetCouponBg(randomCoupon.MaxStar(), quality);
                    // A star range is written as text instead of a star sprite. For example, min 3
                    // and max 5 puts "3icon_star ~ 5icon_star" in the quantity label. Otherwise
                    // the single star sprite for the maximum is shown with its background.
                    if (randomCoupon.MaxStar() > randomCoupon.MinStar())
                    {
                        quantity.text = randomCoupon.MinStar() + "icon_star" + " ~ " +randomCoupon.MaxStar() + "icon_star";
                    }
                    else
                    {
                        star.spriteName = Utils.GetStarIcon(randomCoupon.MaxStar());
                        star.MakePixelPerfect();
                        NGUITools.SetActive(starBG, true);
                    }

                    break;
                // Currency and key types use their fixed pack icon and the coupon frame for 1, and
                // show no stars.
                case ItemInfo.Type.Gold:
                    icon.spriteName = Utils.GetGoldPackIcon(icon);
                    quality.spriteName = Utils.GetCouponBg(1, quality);
                    break;
                case ItemInfo.Type.Gem:
                    icon.spriteName = Utils.GetGemPackIcon(icon);
                    quality.spriteName = Utils.GetCouponBg(1, quality);
                    break;
                case ItemInfo.Type.Cp:
                    icon.spriteName = Utils.GetCPIcon(icon);
                    quality.spriteName = Utils.GetCouponBg(1, quality);
                    break;
                case ItemInfo.Type.Gp:
                    icon.spriteName = Utils.GetGPIcon(icon);
                    quality.spriteName = Utils.GetCouponBg(1, quality);
                    break;
                case ItemInfo.Type.ScenarioKey:
                    icon.spriteName = Utils.GetDungeonKeyIcon(icon);
                    quality.spriteName = Utils.GetCouponBg(1, quality);
                    break;
                case ItemInfo.Type.ArenaKey:
                    icon.spriteName = Utils.GetArenaKeyIcon(icon);
                    quality.spriteName = Utils.GetCouponBg(1, quality);
                    break;
                case ItemInfo.Type.TowerKey:
                    icon.spriteName = Utils.GetTowerKeyIcon(icon);
                    quality.spriteName = Utils.GetCouponBg(1, quality);
                    break;
                case ItemInfo.Type.RaidTicket:
                    icon.spriteName = Utils.GetRaidTicketIcon(icon);
                    quality.spriteName = Utils.GetCouponBg(1, quality);
                    break;
                case ItemInfo.Type.Clover:
                    icon.spriteName = Utils.GetCloverIcon(icon);
                    quality.spriteName = Utils.GetCouponBg(1, quality);
                    break;
                case ItemInfo.Type.LuckyCoin:
                    icon.spriteName = Utils.GetLuckyCoinIcon(icon);
                    quality.spriteName = Utils.GetCouponBg(1, quality);
                    break;
            }
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }
    }
}
