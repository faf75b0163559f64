using core.drataTo.Network;
using Sfs2X.Entities.Data;

public class SendTowerStart : BaseReq
{
	public int towerId;
	public int floorId;

	public SendTowerStart(int towerId, int floorId) : base(CmdId.TOWER_START_BATTLE.ToString())
	{
		this.towerId = towerId;
		this.floorId = floorId;
	}

	public override ISFSObject GetParams()
	{
		ISFSObject param = base.GetParams();
		param.PutInt("towerId", towerId);
		param.PutInt("floorId", floorId);
		return param;
	}
}
