/*
 * Shows or hides a hero card in the arena UI; Show activates the object and lets InventoryTools
 * fill the level, enchant, icon, quality and star widgets.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class ArenaCardView : MonoBehaviour {

    public UILabel lb_level;
    public UILabel lb_enchant;
    public UISprite sp_star;
    public UISprite sp_icon;
    public UISprite sp_quality;

    public void Show(HeroData heroData)
    {
        NGUITools.SetActive(gameObject, true);
        InventoryTools.ShowCard(heroData, lb_level, lb_enchant, sp_icon, sp_quality, sp_star);
  
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
