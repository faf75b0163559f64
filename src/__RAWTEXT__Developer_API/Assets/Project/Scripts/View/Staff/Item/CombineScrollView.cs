/*
 * Shows one combine-scroll slot. With data, it turns on the quality, icon, name and quantity
 * widgets, uses the card background and lets InventoryTools fill them. With null, it keeps those
 * widgets hidden and shows the empty-slot background.
 */
using drataTo.Utils.Core;

using UnityEngine;

public class CombineScrollView : MonoBehaviour
{
    public UISprite bg_quality;
    public UISprite icon;
    public UILabel name;
    public UILabel quantity;

    public UISprite bg;

    public void Show(CombineScrollCollectData collectData)
    {
        SetActive(false);

        if (collectData != null)
        {
            SetActive(true);

            bg.spriteName = "cardBg";
            InventoryTools.ShowCombineScroll(collectData, name, quantity, icon, bg_quality);
        }
        else
        {
            bg.spriteName = "emptySlot";
        }
    }

    private void SetActive(bool active)
    {
        NGUITools.SetActive(bg_quality.gameObject, active);
        NGUITools.SetActive(icon.gameObject, active);
        NGUITools.SetActive(name.gameObject, active);
        NGUITools.SetActive(quantity.gameObject, active);
    }
}
