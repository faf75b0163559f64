/*
 * Elite counterpart of the scenario start command: it logs, sends the scenario id, friend id and
 * integer team id through ROTConnector, and then tracks the play in AnalyticsWrapper.
 */
using rot.net;
using UnityEngine;

public class SendScenarioEliteStartRequestCmd : strange.extensions.command.impl.Command
{
    [Inject]
    public SendScenarioBattleStartObject battleObj { set; get; }

    [Inject]
    public ROTConnector connector { set; get; }

    [Inject]
    public AnalyticsWrapper aw { set; get; }

    public override void Execute()
    {
        DLog.Log("Send start elite");
        DLog.Log(battleObj.scenarioId);
        connector.SendScenarioEliteStartRequest(battleObj.scenarioId, battleObj.selectedFriendId, (int)battleObj.selectedTeamId);
        aw.trackScenarioPlay(battleObj.scenarioId);
    }
}
