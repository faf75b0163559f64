using Sfs2X.Entities.Data;

public class SendScenarioRevive : BaseReqModel
{
	public string battleId;

	public SendScenarioRevive(CmdId cmdId, string battleId) : base(cmdId)
	{
		this.battleId = battleId;
	}

	public override ISFSObject GetParams()
	{
		param.PutUtfString("battleId", battleId);
		return base.GetParams();
	}
}
