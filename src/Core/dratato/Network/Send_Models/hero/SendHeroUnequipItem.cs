/*
 * Request under HERO_UNEQUIP_ITEM that removes whatever is in one equipment slot of a collected
 * hero. Subclasses use the CmdId constructor to choose their own command and then fill the
 * properties themselves.
 */
using Sfs2X.Entities.Data;
using core.drataTo.Network;

public class SendHeroUnequipItem : BaseReq
{
    public SendHeroUnequipItem(int collectedHeroId, EquipmentSlot slot) : base(CmdId.HERO_UNEQUIP_ITEM.ToString())
    {
        this.collectedHeroId = collectedHeroId;
        this.slot = slot;        
    }

    public SendHeroUnequipItem(CmdId cmdId) : base(cmdId.ToString())
    {

    }

    public int collectedHeroId { get; set; }

    public EquipmentSlot slot { get; set; }


    public override ISFSObject GetParams()
    {
        // Starts from a new SFSObject, so the base payload is skipped; the slot is sent as its
        // enum name.
        ISFSObject param = new SFSObject();
        param.PutInt("collectedHeroId", collectedHeroId);
        param.PutUtfString("slot", slot.ToString());
        return param;
    }
}
