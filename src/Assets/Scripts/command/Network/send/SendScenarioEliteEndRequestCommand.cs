/*
 * Elite counterpart of the scenario end command; it passes the injected
 * SendScenarioBattleEndObject unchanged to ROTConnector's elite end request.
 */
using rot.net;

public class SendScenarioEliteEndRequestCmd : strange.extensions.command.impl.Command
{
    [Inject]
    public SendScenarioBattleEndObject battleEndObj { set; get; }

    [Inject]
    public ROTConnector connector { set; get; }

    public override void Execute()
    {
        connector.SendScenarioEliteEndRequest(battleEndObj);
    }
}
