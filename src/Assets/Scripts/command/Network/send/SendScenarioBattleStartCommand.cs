/*
 * Starts a scenario battle: the command unpacks an injected SendScenarioBattleStartObject into
 * scenario id, friend id and team id, sends them through ROTConnector, and then reports the
 * scenario to AnalyticsWrapper.
 */
using rot.net;

public class SendScenarioBattleStartCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public SendScenarioBattleStartObject battleObj { set; get; }

    [Inject]
    public ROTConnector connector { set; get; }

    [Inject]
    public AnalyticsWrapper aw { set; get; }

    public override void Execute()
    {
        // The Purpose team id is sent as its underlying integer value.
        connector.SendScenarioStartBattle(battleObj.scenarioId, battleObj.selectedFriendId, (int)battleObj.selectedTeamId);
        aw.trackScenarioPlay(battleObj.scenarioId);
    }
}

public class SendScenarioBattleStartObject
{
    public int scenarioId;
    public string selectedFriendId;
    public Purpose selectedTeamId;

    public SendScenarioBattleStartObject(int scenarioId, string selectedFriendId, Purpose selectedTeamId)
    {
        this.scenarioId = scenarioId;
        this.selectedFriendId = selectedFriendId;
        this.selectedTeamId = selectedTeamId;
    }
}
