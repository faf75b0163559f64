/*
 * Fills one chest reward slot. Show activates the slot, hides the star and the label, and then
 * chooses atlas, sprites and text from the reward type. The type is matched without case for gold,
 * gem, equipment, hero and randomcoupon. Any other type leaves the sprites as they were. The icon
 * is then resized to a fixed width.
 */
using rot.main.datamanager;
using drataTo.Utils.Core;

public class DefenseModeRewardView : UnityEngine.MonoBehaviour
{
	public UISprite sp_bg;
	public UISprite sp_icon;
	public UISprite sp_star;
	public UILabel lb_text;

    public void Show(DefenseModeChestRewardConfig defenseModeChestRewardConfig) {
        NGUITools.SetActive(gameObject, true);
        // Star and label start hidden, and only the types that need them turn them back on.
        NGUITools.SetActive(sp_star.gameObject, false); ;
        NGUITools.SetActive(lb_text.gameObject, false);

        UIAtlas teamAtlas = Utils.GetTeamUIAtlas();
        UIAtlas iconAtlas = Utils.GetIconAtlas1();

        // The string is lower-cased so "Gold" and "GOLD" both match. A null type throws here.
        switch (defenseModeChestRewardConfig.type.ToLower()) {
            case "gold":
                sp_bg.atlas = teamAtlas;
                sp_bg.spriteName = "bg_quality_1";
                sp_icon.atlas = teamAtlas;
                sp_icon.spriteName = "gold-chest";
                NGUITools.SetActive(lb_text.gameObject, true);
                lb_text.text = "Gold " + defenseModeChestRewardConfig.quantity;
                break;
            case "gem":
                sp_bg.atlas = teamAtlas;
                sp_bg.spriteName = "bg_quality_1";
                sp_icon.atlas = iconAtlas;
                sp_icon.spriteName = "packgem";
                NGUITools.SetActive(lb_text.gameObject, true);
                lb_text.text = "Gem " + defenseModeChestRewardConfig.quantity;
                break;
            case "equipment":
                // The EquipmentData is built from the config id with two zero arguments, and it is
                // used here only to read that id back for the sprite lookups.
                EquipmentData equipmentData = new EquipmentData(defenseModeChestRewardConfig.configId, 0, 0);
                sp_bg.atlas = teamAtlas;
                sp_bg.spriteName = Utils.GetEquipmentQualityBg(equipmentData.GetConfigId());
                NGUITools.SetActive(sp_star.gameObject, true);
                sp_star.spriteName = Utils.GetEquipmenStarIcon(equipmentData.GetConfigId());
                sp_icon.spriteName = Utils.GetEquipmentIcon(equipmentData.GetConfigId(), sp_icon);
                break;
            case "hero":
                // The hero's advance stats supply both the grade for the background and the data
                // for the star and icon sprites.
                HeroAdvanceStats heroAdvanceStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(defenseModeChestRewardConfig.configId);
                sp_bg.atlas = teamAtlas;
                sp_bg.spriteName = Utils.GetHeroQualityBg(heroAdvanceStats.grade);
                NGUITools.SetActive(sp_star.gameObject, true);
                sp_star.spriteName = Utils.GetHeroStarSpriteName(heroAdvanceStats);
                sp_icon.spriteName = Utils.GetHeroIcon(heroAdvanceStats, sp_icon);
                break;
            case "randomcoupon":
                RandomCouponConfig randomCouponConfig = Service.Get<ConfigManager>().GetRandomCouponConfig();
                // The coupon's explain key is localized for the label, and its MaxStar value picks
                // the background.
                CouponInfo couponInfo = randomCouponConfig.GetCouponInfoById(defenseModeChestRewardConfig.configId);
                NGUITools.SetActive(lb_text.gameObject, true);
                lb_text.text = Localization.Get(couponInfo.explain);
                sp_icon.spriteName = Utils.GetCouponIcon(couponInfo, sp_icon);
                sp_bg.spriteName = Utils.GetCouponBg(couponInfo.MaxStar(), sp_bg);
                break;
        }

        // With Free aspect, MakePixelPerfect sets native width and height. Switching to
        // BasedOnWidth and then setting width 46 scales the height to match, so a 92×60 sprite
        // becomes 46×30.
        sp_icon.keepAspectRatio = UIWidget.AspectRatioSource.Free;
        sp_icon.MakePixelPerfect();
        sp_icon.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
        sp_icon.width = 46;
        sp_star.MakePixelPerfect();
    }

    /// <summary>
    /// Deactivates the whole slot, star and label included.
    /// </summary>
    public void Hide() {
        NGUITools.SetActive(gameObject, false);
    }
}
