/*
 * Shows a hero's quality background, icon and star sprites from its advance stats and resizes the
 * star to its sprite's pixel size; Hide deactivates the whole object.
 */
using UnityEngine;

public class ArenaHeroView : MonoBehaviour {

    public UISprite bg_quality;
    public UISprite icon;
    public UISprite star;
  
    public void Show(HeroData heroData)
    {
        NGUITools.SetActive(gameObject, true);
        bg_quality.spriteName = Utils.GetHeroQualityBg(heroData.HeroAdvanceStats.grade);
        icon.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, icon);
        star.spriteName = Utils.GetHeroStarSpriteName(heroData.HeroAdvanceStats);
        star.MakePixelPerfect();
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
