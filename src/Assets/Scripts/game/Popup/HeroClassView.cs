/*
 * Sets a hero's class icon and title from its HeroData.
 */
using UnityEngine;

public class HeroClassView : MonoBehaviour
{
    public UISprite sp_icon;
    public UILabel lb_title;

    public void Show(HeroData heroData)
    {
        sp_icon.spriteName = Utils.GetHeroClassSpriteName(heroData);
        lb_title.text = Utils.GetHeroClassTitle(heroData);
    }
}
