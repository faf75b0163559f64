/*
 * Draws one equipment slot and opens a simple info popup when clicked. Show stores the data. With
 * null data it draws an empty white-quality slot with a placeholder icon for the slot type and
 * hides the stars. Otherwise the icon, star and quality background come from the equipment's
 * config id. Clicks do nothing while no data is stored.
 */
using UnityEngine;

using drataTo.Utils.Core;

public class CustomEquipmentView : MonoBehaviour {

    public UISprite bg_quality;
    public UISprite icon;
    public UISprite star;
    public GameObject star_container;

    public EquipmentType equipmentType;

    const string EMPTY = "slotEmpty";

    private EquipmentCollectData collectData;

    void Awake() {
        UIEventListener.Get(this.gameObject).onClick += ShowInfo;       
    }

    void ShowInfo(GameObject o) {
        if (collectData != null) {
            // The clicked object goes into the popup parameter along with the equipment data.
            ShowEquipmentSimpleInfoParameter param = new ShowEquipmentSimpleInfoParameter(collectData.GetEquipmentData(), o);
            Service.Get<rot.main.datamanager.SignalManager>().showEquipmentSimpleInfoPopupSignal.Dispatch(param);
        }
    }

    public void Show(EquipmentCollectData equipmentCollectData) {
        this.collectData = equipmentCollectData;
        if (equipmentCollectData == null) {
            NGUITools.SetActive(this.star_container, false);
            this.bg_quality.spriteName = Utils.GetEquipmentQualityBg(rot.net.Quality.White);
            // The placeholder icon is drawn from the same atlas as the quality background.
            this.icon.atlas = this.bg_quality.atlas;
            // ARMOR gives "armor", WEAPON gives "weapon", and any other type falls through to
            // "accessory".
            this.icon.spriteName = equipmentType == EquipmentType.ARMOR ? "armor" : equipmentType == EquipmentType.WEAPON ? "weapon" : "accessory";
        } else {
            EquipmentData equipmentData = equipmentCollectData.GetEquipmentData();
            NGUITools.SetActive(icon.gameObject, true);
            NGUITools.SetActive(this.star_container, true);
            this.icon.spriteName = Utils.GetEquipmentIcon(equipmentData.GetConfigId(), this.icon);
            this.star.spriteName = Utils.GetEquipmenStarIcon(equipmentData.GetConfigId());
            this.bg_quality.spriteName = Utils.GetEquipmentQualityBg(equipmentData.GetConfigId());
            this.star.MakePixelPerfect();
        
        }        
    }
}
