/*
 * Request under INSERT_SOCKET_GEM_TO_EQUIPMENT that places a socket gem into a given socket of an
 * equipment item.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{

    public class SendInsertSocketGemToEquipment : BaseReq
    {
        int equipmentCollectedId;
        int socketGemCollectedId;
        int socketIndex;

        public SendInsertSocketGemToEquipment(int equipmentCollectedId, int socketGemCollectedId, int socketIndex) : base(CmdId.INSERT_SOCKET_GEM_TO_EQUIPMENT.ToString())
        {
            this.equipmentCollectedId = equipmentCollectedId;
            this.socketGemCollectedId = socketGemCollectedId;
            this.socketIndex = socketIndex;
        }

        public override ISFSObject GetParams()
        {
            // Starts from a new SFSObject, so the base payload is not included. The short keys
            // eci, sgci and si carry the equipment id, the gem id and the socket index, in that
            // order.
            ISFSObject param = new SFSObject();
            param.PutInt("eci", equipmentCollectedId);
            param.PutInt("sgci", socketGemCollectedId);
            param.PutInt("si", socketIndex);
            return param;
        }
    }
}
