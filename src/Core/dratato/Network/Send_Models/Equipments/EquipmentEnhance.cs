/*
 * Request that enhances one collected equipment item under EQUIPMENT_ENHANCE; the id is sent under
 * the key collectEquipmentId, on top of the base payload.
 */
using Sfs2X.Entities.Data;
using core.drataTo.Network;

namespace rot.net.model.send
{
    public class SendEquipmentEnhance : BaseReq
    {
        private int collectEquipmentId;

        public SendEquipmentEnhance(int collectEquipmentId) : base(CmdId.EQUIPMENT_ENHANCE.ToString())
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
