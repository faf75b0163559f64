/*
 * Shows the icon of a first-time dungeon completion reward with an entrance animation. Show
 * activates the object, plays a clip through the legacy animation component and points the icon at
 * an atlas loaded from Resources. It then picks a sprite name from the gift's type string and fits
 * the icon into 40 pixels with MakePerfect. A type not listed in the switch keeps whatever sprite
 * name the icon already had.
 */
using drataTo.Utils.Core;

using rot.main.datamanager;

using System.Collections.Generic;

using UnityEngine;

public class ScenarioFirstTimeRewardView : MonoBehaviour
{
    public UISprite sp_icon;

    static Dictionary<string, int> arq;

    public void Show(DungeonCompletionRewardInfo gift)
    {
        NGUITools.SetActiveSelf(gameObject, true);


        animation.Play("ScenarioFirstTimeReward");
        UIAtlas atlas;

        // The atlas is loaded on every Show and assigned before the sprite name, so the name is
        // resolved in this atlas.
        atlas = Resources.Load<GameObject>("Atlases/Icon/iconAtlas1").GetComponent<UIAtlas>();
        sp_icon.atlas = atlas;

        switch (gift.type)
        {
            case "Gold":
                sp_icon.spriteName = "packgold2";
                break;
            case "Gem":
                sp_icon.spriteName = "packgem2";
                break;
            case "RandomCoupon":
                var randomCouponConfig = Service.Get<ConfigManager>().GetRandomCouponConfig();
                CouponInfo couponInfo = randomCouponConfig.GetCouponInfoById(gift.configId);
                sp_icon.spriteName = Utils.GetCouponIcon(couponInfo, sp_icon);
                break;
            case "Clover":
                sp_icon.spriteName = "clover";
                break;
            case "Hero":
                HeroAdvanceStats heroStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(gift.configId);
                sp_icon.spriteName = Utils.GetHeroIcon(heroStats, sp_icon);
                break;
            case "Equipment":
                EquipmentData equipmentData = new EquipmentData(gift.configId, 0, 0);
                sp_icon.spriteName = Utils.GetEquipmentIcon(equipmentData.GetConfigId(), sp_icon);
                break;
        }

        MakePerfect();
        Utils.CheckAndLoadAllAtlasInObject(gameObject);
    }

    public void Hide()
    {
        NGUITools.SetActiveSelf(gameObject, false);
    }

    /// <summary>
    /// Sizes the icon to its native pixels, then scales it to 40 wide with its aspect kept; if that
    /// makes it taller than 40, it is scaled to 40 high instead. Example: an 80x120 sprite becomes
    /// 40x60, then about 27x40.
    /// </summary>
    private void MakePerfect()
    {
        sp_icon.keepAspectRatio = UIWidget.AspectRatioSource.Free;
        sp_icon.MakePixelPerfect();
        sp_icon.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
        sp_icon.width = 40;
        if (sp_icon.height > 40)
        {
            sp_icon.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
            sp_icon.height = 40;
        }
    }
}
