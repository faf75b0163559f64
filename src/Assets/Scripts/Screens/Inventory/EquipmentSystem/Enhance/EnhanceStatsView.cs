/*
 * Shows what the main equipment's stats would be after enhancing with the currently selected
 * materials. UpdateData runs only while the view is active. It passes the materials' exp, the
 * stored level and exp, the max level and the exp per level to GetEnhanceLvWithMaterial, then
 * shows the stats of an EquipmentData set to the resulting level.
 */
using UnityEngine;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;

public class EnhanceStatsView : View
{
    public UIWidget anchor;

    EquipmentStatContainer equipmentStatContainer;

    protected override void Awake()
    {
        base.Awake();

        equipmentStatContainer = Utils.InstantiateEquipmentStatContainer(anchor);
    }

    public void UpdateData()
    {
        if (NGUITools.GetActive(this.gameObject))
        {
            EquipmentDataManager equipmentDataManager = Service.Get<EquipmentDataManager>();
            UserCollectData userCollectData = Service.Get<UserCollectData>();
            EquipmentCollectData equipmentCollectData = userCollectData.GetEquipmentCollectData(equipmentDataManager.GetEquipmentMain());

            int materialExp = equipmentDataManager.GetMaterialExp(equipmentDataManager.GetEnhanceMaterials());
            int enhanceLv = equipmentCollectData.enhanceLv;
            int enhanceExp = equipmentCollectData.enhanceExp;
            int maxEnhanceLv = equipmentDataManager.GetMaxEnhanceLv(equipmentCollectData.GetEquipmentData().GetConfigId());
            int needExp = equipmentDataManager.GetNeedExp(equipmentCollectData.GetEquipmentData().GetConfigId());
            
            // Level and exp are locals, so the stored collection data is not changed by this
            // preview.
            equipmentDataManager.GetEnhanceLvWithMaterial(ref enhanceExp, ref enhanceLv, maxEnhanceLv, needExp, materialExp);

            // The new level is set on a new EquipmentData built from the stored one, not on the
            // stored data itself.
            EquipmentData equipmentData = new EquipmentData(equipmentCollectData.GetEquipmentData());
            equipmentData.SetEnhanceLv(enhanceLv);

            EquipmentTools.ShowStats(equipmentData, equipmentStatContainer);
        }
    }
}
