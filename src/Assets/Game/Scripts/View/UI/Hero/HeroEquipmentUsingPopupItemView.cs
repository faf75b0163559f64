/*
 * One equipment slot in the confirmation popup: it either fills its quality background, icon and
 * star sprites from the item's config id, or hides itself.
 */
using UnityEngine;

public class HeroEquipmentUsingPopupItemView : MonoBehaviour {

    public UISprite sp_quality;
	public UISprite sp_icon;
    public UISprite sp_star;

    public void Show(EquipmentData equipmentData) {
        NGUITools.SetActiveSelf(gameObject, true);
        sp_quality.spriteName = Utils.GetEquipmentQualityBg(equipmentData.GetConfigId());
		sp_icon.spriteName = Utils.GetEquipmentIcon(equipmentData.GetConfigId(), sp_icon);
        sp_star.spriteName = Utils.GetEquipmenStarIcon(equipmentData.GetConfigId());
        // Only the star is resized to its sprite's native size.
        sp_star.MakePixelPerfect();
    }

    public void Hide() {
        NGUITools.SetActiveSelf(gameObject, false);
    }
}
