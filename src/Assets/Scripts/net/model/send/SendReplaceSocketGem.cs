using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
	public class SendReplaceSocketGem : BaseReq
	{
		public int collectedEquipmentId;
		public int socketIndex;
		public int collectedGemId;

		public SendReplaceSocketGem(int collectedEquipmentId, int socketIndex, int collectedGemId) : base(CmdId.REPLACE_SOCKET_GEM.ToString())
		{
			this.collectedEquipmentId = collectedEquipmentId;
			this.socketIndex = socketIndex;
			this.collectedGemId = collectedGemId;
		}

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutInt("collectedEquipmentId", collectedEquipmentId);
			param.PutInt("socketIndex", socketIndex);
			param.PutInt("collectedGemId", collectedGemId);
			return param;
		}
	}
}
