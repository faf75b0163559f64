/*
 * Shows one entry of the disassemble popup: either a hero card, or a combine scroll with its
 * count. The collect type of the data passed to Show picks which. Show first hides every widget
 * through both toggle helpers. It then turns back on only the widgets that type needs and leaves
 * the filling to InventoryTools.
 */
using UnityEngine;

public class HeroDisassemblePopupItemView : MonoBehaviour {

    public UILabel enchant;
    public UISprite bg_quality;
    public UISprite icon;
    public UISprite icon_support;
    public UILabel lv;
    public UILabel name;
    public UISprite star;
    public UILabel quantity2;
    
    public void Show(ICollectData collectData) {
    	SetActiveAllObj(false);
    	ActiveScroll(false);
        // Any collect type other than these two leaves the entry blank. The hero case never turns
        // on quantity2, so a count left from an earlier scroll stays hidden.
        switch(collectData.collectType) {
        	case CollectType.HERO:
			    SetActiveAllObj(true);
			    InventoryTools.ShowCard((collectData as HeroCollectData).GetHeroData(), lv, name, enchant, icon, bg_quality, icon_support, star);
        		break;
        	case CollectType.COMBINE_SCROLL:
        		ActiveScroll(true);
        		InventoryTools.ShowCombineScrollInNormalInventory(collectData as CombineScrollCollectData, name, icon, bg_quality);
        		quantity2.text = (collectData as CombineScrollCollectData).quantity.ToString();
        		break;
        }
    }
    
    /// <summary>
    /// Overlaps ActiveScroll on icon, name and bg_quality; quantity2 is switched only by
    /// ActiveScroll.
    /// </summary>
    void SetActiveAllObj(bool active) {
        NGUITools.SetActive(enchant.gameObject, active);
        NGUITools.SetActive(bg_quality.gameObject, active);
        NGUITools.SetActive(icon.gameObject, active);
        NGUITools.SetActive(icon_support.gameObject, active);
        NGUITools.SetActive(lv.gameObject, active);
        NGUITools.SetActive(name.gameObject, active);
        NGUITools.SetActive(star.gameObject, active);
    }
    
    void ActiveScroll(bool active) {
        NGUITools.SetActive(icon.gameObject, active);
        NGUITools.SetActive(name.gameObject, active);
        NGUITools.SetActive(bg_quality.gameObject, active);
        NGUITools.SetActive(quantity2.gameObject, active);
    }
}
