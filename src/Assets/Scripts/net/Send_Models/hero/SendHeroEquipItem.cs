/*
 * Equip request built on the unequip request. It reuses the hero id and slot properties and their
 * serialization, switches the command to HERO_EQUIP_ITEM, and appends the equipment id to the
 * payload the base builds.
 */
using Sfs2X.Entities.Data;

public class SendHeroEquipItem : SendHeroUnequipItem
{
    public SendHeroEquipItem(int collectedHeroId, EquipmentSlot slot, int collectedEquipmentId) : base(CmdId.HERO_EQUIP_ITEM)
    {
        this.collectedHeroId = collectedHeroId;
        this.slot = slot;
        this.collectedEquipmentId = collectedEquipmentId;
    }


    public int collectedEquipmentId { get; set; }


    public override ISFSObject GetParams()
    {
        var param = base.GetParams();
        param.PutInt("collectedEquipmentId", collectedEquipmentId);
        return param;
    }
}
