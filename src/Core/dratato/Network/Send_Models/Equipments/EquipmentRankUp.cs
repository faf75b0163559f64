/*
 * Request that ranks up one collected equipment item under EQUIPMENT_RANK_UP; the id is sent under
 * the key collectEquipmentId, on top of the base payload.
 */
using Sfs2X.Entities.Data;
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendEquipmentRankUp : BaseReq
    {
        private int collectEquipmentId;

        public SendEquipmentRankUp(int collectEquipmentId) : base(CmdId.EQUIPMENT_RANK_UP.ToString())
        {
            this.collectEquipmentId = collectEquipmentId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("collectEquipmentId", collectEquipmentId);
            return param;
        }
    
}}
