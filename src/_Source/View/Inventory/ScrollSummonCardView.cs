/*
 * Fills an inventory card for a scroll with the quality background, icon, full name and star
 * sprite of the first hero id that the hero config lists for the scroll's group; an empty list
 * makes the [0] access throw.
 */
using drataTo.Utils.Core;

public class ScrollSummonCardView : BaseInventoryItemView
{
    public UISprite bg_quality;
    public UISprite icon;
    public UILabel name;
    public UISprite star;

    public void Show(int scrollId)
    {
        NGUITools.SetActive(bg_quality.gameObject, true);
        NGUITools.SetActive(icon.gameObject, true);
        NGUITools.SetActive(name.gameObject, true);
        NGUITools.SetActive(star.gameObject, true);

        var listsubheroid = Service.Get<ConfigManager>().GetHeroConfig().GetListSubIDWithGroup(scrollId, true);
        var heroId = listsubheroid[0];
        HeroAdvanceStats advStat = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroId);

        bg_quality.spriteName = Utils.GetHeroQualityBg(advStat.grade);
        icon.spriteName = Utils.GetHeroIcon(advStat, icon);
        name.text = Utils.GetHeroFullName(advStat);
        star.spriteName = Utils.GetHeroStarSpriteName(advStat);
        star.MakePixelPerfect();
    }
}
