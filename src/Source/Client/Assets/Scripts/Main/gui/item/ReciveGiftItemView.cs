/*
 * Renders one gift reward as an icon, a name and a quantity label for a GiftInfo. Show activates
 * the object, stores the gift and calls ShowData, then loads the atlases the widgets need.
 * ShowData resets the icon atlas and the background sprites to defaults. It then picks the icon,
 * name and amount by gift type, multiplies the amount by a VIP factor when allowed, and writes the
 * labels. Hide only deactivates the object.
 */
using UnityEngine;
using rot.tools.gameEvent;
using drataTo.Utils.Core;

public class ReciveGiftItemView : MonoBehaviour
{
    public UISprite sp_icon;
    public UILabel lb_quantity;
    public UILabel lb_name;
    public UISprite bg_quality;
    public UISprite whiteShade;

    /// <summary>
    /// Gift passed to the latest Show; ShowData reads it, so it must be set before ShowData runs.
    /// </summary>
    private GiftInfo giftInfo;

    public void Show(GiftInfo giftInfo)
    {
        NGUITools.SetActive(gameObject, true);

        this.giftInfo = giftInfo;
        ShowData();
        // Runs after ShowData so the atlas check sees the sprite names and atlases chosen for this
        // gift.
        Utils.CheckAndLoadAllAtlasInObject(this.gameObject);
    }

    private void ShowData()
    {
        // The default icon atlas is assigned on every call, replacing the team atlas that a
        // random-equipment gift sets on this same sprite.
        UIAtlas atlas = Resources.Load <GameObject> ("Atlases/Icon/iconAtlas1").GetComponent <UIAtlas> ();
        sp_icon.atlas = atlas;
        string name = string.Empty;
        // Defaults to 1; the random-equipment case never sets it, so such gifts show 1 times the
        // VIP factor.
        int amount = 1;
        int vipIncrease = 1;
        // The VIP multiplier applies only when the gift allows it and the player's VIP level
        // reaches vipRequire. Example: quantity 100 with mulVip 2 gives 200 at or above the
        // required level, and 100 below it.
        if (giftInfo.canMulVip)
        {
          int vipLv = Service.Get <UserData>().GetVipLevel();
          if (vipLv >= giftInfo.vipRequire)
            vipIncrease = giftInfo.mulVip;
        }

        // Backgrounds and shade are reset to defaults first so a reused view doesn't keep sprites
        // from an earlier gift; the coupon and scroll cases override them.
        bg_quality.spriteName = Utils.GetCouponBg(1, bg_quality);
        UISprite whiteBg = this.GetComponent <UISprite>();
        Utils.SetSpriteName (whiteBg, "nen ava");
        Utils.SetSpriteName(whiteShade, "bong ava item");
      switch (giftInfo.type)
        {
            case GiftType.GEM:
                amount = giftInfo.quantity;
                name = LocalizationText.GEM;
                sp_icon.spriteName = Utils.GetGemPackIcon (sp_icon);
                break;
            case GiftType.DUNGEON_KEY:
                amount = giftInfo.quantity;
                name = LocalizationText.SCENARIO_KEY;
                sp_icon.spriteName = Utils.GetDungeonKeyIcon(sp_icon);
                break;
            case GiftType.GOLD:
                amount = giftInfo.quantity;
                name = LocalizationText.GOLD;
                sp_icon.spriteName = Utils.GetGoldPackIcon (sp_icon);
                break;
            case GiftType.HERO:
                HeroAdvanceStats heroStats = Service.Get <ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(giftInfo.GetConfigId());
                // Hero names take two lines: the title, a line break, then the short name.
                name = Utils.GetHeroTitle(heroStats.id) + "\n" + Utils.GetHeroShortName(heroStats.id);
                amount = giftInfo.quantity;
                sp_icon.spriteName = Utils.GetHeroIcon(heroStats, sp_icon);
                break;
            case GiftType.ITEM:
                EquipmentData tmpData = new EquipmentData(giftInfo.GetEquipmentConfigId(), 0, 0);
                name = Utils.GetEquipmentName (tmpData.GetConfigId());
                amount = giftInfo.quantity;
                sp_icon.spriteName = Utils.GetEquipmentIcon (tmpData.GetConfigId(), sp_icon);
                break;
            case GiftType.RAID_TICKET:
                amount = giftInfo.quantity;
                name = LocalizationText.RAID_TICKET;
                sp_icon.spriteName = Utils.GetRaidTicketIcon(sp_icon);
                break;
            case GiftType.RANDOM_COUPON:
                RandomCouponConfig randomCouponConfig = Service.Get <ConfigManager>().GetRandomCouponConfig();
                CouponInfo coupon = randomCouponConfig.GetCouponInfoById(giftInfo.GetConfigId());
                // Each "Star" in the localized coupon text becomes "icon_star", and the background
                // uses the coupon's highest star count instead of the default 1.
                name = Localization.Get(coupon.explain).Replace ("Star", "icon_star");
                amount = giftInfo.quantity;
                sp_icon.spriteName = Utils.GetCouponIcon(coupon, sp_icon);
                bg_quality.spriteName = Utils.GetCouponBg (coupon.MaxStar(), bg_quality);
                break;
            case GiftType.SCROLL:
                // Scrolls show no white frame, quality background or shade: all three are set to
                // "empty".
                whiteBg.spriteName = "empty";
                name = Utils.GetScrollShortName(giftInfo.GetConfigId()) + "\n" + Utils.GetScrollTitle(giftInfo.GetConfigId());
                sp_icon.spriteName = Utils.GetScrollIcon(giftInfo.GetConfigId(), sp_icon);
                amount = giftInfo.quantity;
                bg_quality.spriteName = "empty";
                Utils.SetSpriteName(whiteShade, "empty");
                break;
            case GiftType.CLOVER:
                amount = giftInfo.quantity;
                name = Localization.Get("CLOVER");
                sp_icon.spriteName = Utils.GetCloverIcon(sp_icon);
                break;
            case GiftType.GP:
                amount = giftInfo.quantity;
                name = Localization.Get("GP");
                sp_icon.spriteName = Utils.GetGPIcon(sp_icon);
                break;
            case GiftType.CP:
                amount = giftInfo.quantity;
                name = Localization.Get("CP");
                sp_icon.spriteName = Utils.GetCPIcon(sp_icon);
                break;
            case GiftType.ARENA_KEY:
                sp_icon.spriteName = Utils.GetArenaKeyIcon(sp_icon);
                name = LocalizationText.PVP_KEY;
                amount = giftInfo.quantity;
                break;
            case GiftType.TOWER_KEY:
                sp_icon.spriteName = Utils.GetTowerKeyIcon(sp_icon);
                name = LocalizationText.TOWER_KEY;
                amount = giftInfo.quantity;
                break;
            case GiftType.VIP_POINT:
                sp_icon.spriteName = Utils.GetVipPointIcon(sp_icon);
                name = LocalizationText.VIP_POINT;
                amount = giftInfo.quantity;
                break;
            case GiftType.LUCKY_COIN:
                sp_icon.spriteName = Utils.GetLuckyCoinIcon(sp_icon);
                name = LocalizationText.LUCKY_COIN;
                amount = giftInfo.quantity;
                break;
            case GiftType.GC:
                sp_icon.spriteName = Utils.GetGuildCoinIcon(sp_icon);
                name = LocalizationText.GUILD_DONATION_POPUP_GUILD_COIN;
                amount = giftInfo.quantity;
                break;
            case GiftType.RANDOM_EQUIPMENT:
                // The as-cast expects a RandomEquipmentGiftInfo for this type; the icon comes from
                // the team atlas as weapon, armor, or accessory for any other equipment type.
                RandomEquipmentGiftInfo giftRandomEquipment = giftInfo as RandomEquipmentGiftInfo;

                sp_icon.atlas = Utils.GetTeamUIAtlas();
                sp_icon.spriteName = giftRandomEquipment.equipmentType == EquipmentType.WEAPON ? "weapon" : (giftRandomEquipment.equipmentType == EquipmentType.ARMOR ? "armor" : "accessory");

                int[] gradeArray = giftRandomEquipment.gradeArray;
                // Grades 4 and 4 give "4icon_star"; grades 3 and 5 give "3icon_star ~ 5icon_star".
                name = (gradeArray[0] == gradeArray[1] ? gradeArray[0] + "icon_star" : gradeArray[0]+ "icon_star ~ " + gradeArray[1] + "icon_star");
                break;
        }
        lb_quantity.text = Utils.NumberFormat(amount * vipIncrease);
        lb_name.text = name;
        lb_name.spacingY = 4;
        // A formatted zero is shown as an empty label instead of "0".
        if (lb_quantity.text == "0")
            lb_quantity.text = string.Empty;
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
