using Sfs2X.Entities.Data;

public class SendScenarioEndBattle : BaseReqModel
{
	public SendScenarioBattleEndObject battleEndObj;

	public SendScenarioEndBattle(CmdId cmdId, SendScenarioBattleEndObject battleEndObj) : base(cmdId)
	{
		this.battleEndObj = battleEndObj;
	}

	public override ISFSObject GetParams()
	{
		param.PutBool("result", battleEndObj.result);
		param.PutInt("goldAmount", battleEndObj.goldAmount);
		param.PutInt("userExp", battleEndObj.userExp);
		param.PutInt("heroExp", battleEndObj.heroExp);
		param.PutUtfString("battleId", battleEndObj.battleId);
		param.PutInt("elapsedFrames", battleEndObj.elapsedFrames);
		param.PutBool("mysticChestOpened", battleEndObj.mysticChestOpened);
		return base.GetParams();
	}
}
