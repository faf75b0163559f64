using Sfs2X.Entities.Data;

public class SendScenarioStartBattle : BaseReqModel
{
	public int scenarioId;
	public string selectedFriendId;
	public int selectedTeamId;

	public SendScenarioStartBattle(CmdId cmdId, int scenarioId, string selectedFriendId, int selectedTeamId) : base(cmdId)
	{
		this.scenarioId = scenarioId;
		this.selectedFriendId = selectedFriendId;
		this.selectedTeamId = selectedTeamId;
	}

	public override ISFSObject GetParams()
	{
		param.PutInt("scenarioId", scenarioId);
		param.PutUtfString("selectedFriendId", selectedFriendId);
		param.PutInt("selectedTeamId", selectedTeamId);
		return base.GetParams();
	}
}
