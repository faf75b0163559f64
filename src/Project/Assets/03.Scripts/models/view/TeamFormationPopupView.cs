/*
 * Defines two payload classes for the socket gem equip and added-info popup signals, both in the
 * global namespace. Each constructor copies its arguments into public fields unchanged, and
 * listeners read those fields after dispatch.
 */
using UnityEngine;
using UnityEngine.UI;
using rot.net.definition;
using rot.net.model;
using rot.main.signals;

public class ShowSocketGemEquipParameters
{
    public EquipmentSelectData equipmentSelectData;
    public EquipmentCollectData equipmentCollectData;
    public bool isReplace;

    public ShowSocketGemEquipParameters(EquipmentSelectData equipmentSelectData,
                                        EquipmentCollectData equipmentCollectData,
                                        bool isReplace)
    {
        this.equipmentSelectData = equipmentSelectData;
        this.equipmentCollectData = equipmentCollectData;
        this.isReplace = isReplace;
    }
}

public class ShowSocketGemAddedInfoParameters
{
    /// <summary>
    /// The null initializers are overwritten by the only constructor, so the fields hold whatever
    /// was passed, null included.
    /// </summary>
    public GemCollectData gemCollectData = null;
    public EquipmentSelectData equipmentSelectData = null;
    public EquipmentCollectData equipmentCollectData = null;

    public ShowSocketGemAddedInfoParameters(GemCollectData gemCollectData,
                                            EquipmentSelectData equipmentSelectData, 
                                            EquipmentCollectData equipmentCollectData)
    {
        this.gemCollectData = gemCollectData;
        this.equipmentSelectData = equipmentSelectData;
        this.equipmentCollectData = equipmentCollectData;
    }
}
