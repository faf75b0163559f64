/*
 * Request that sells several collected equipment items at once under EQUIPMENT_SELL, sending their
 * ids as one int array.
 */
using Sfs2X.Entities.Data;
using core.drataTo.Network;

public class SendEquipmentSell : BaseReq
{
    public int[] collectedEquipmentIds;

    public SendEquipmentSell(int[] collectedEquipmentIds) : base(CmdId.EQUIPMENT_SELL.ToString())
    {
        this.collectedEquipmentIds = collectedEquipmentIds;
    }

    public override ISFSObject GetParams()
    {
        // Starts from a new SFSObject, so only this key is sent.
        ISFSObject param = new SFSObject();
        param.PutIntArray("collectedEquipmentIds", collectedEquipmentIds);
        return param;
    }
}
