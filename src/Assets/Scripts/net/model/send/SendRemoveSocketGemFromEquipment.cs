using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendRemoveSocketGemFromEquipment : BaseReq
	{
		public int collectedEquipmentId;
		public int socketIndex;

		public SendRemoveSocketGemFromEquipment(int collectedEquipmentId, int socketIndex) : base(CmdId.REMOVE_SOCKET_GEM_FROM_EQUIPMENT.ToString())
		{
			this.collectedEquipmentId = collectedEquipmentId;
			this.socketIndex = socketIndex;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutInt("collectedEquipmentId", collectedEquipmentId);
			param.PutInt("socketIndex", socketIndex);
			return param;
		}
	}
}
