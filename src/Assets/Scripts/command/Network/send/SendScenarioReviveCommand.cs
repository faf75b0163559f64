/*
 * Command that sends the injected battle id to ROTConnector's scenario revive request.
 */
using rot.net;

public class SendScenarioReviveCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public string battleId { set; get; }

    [Inject]
    public ROTConnector connector { set; get; }

    public override void Execute()
    {
        connector.SendScenarioRevive(battleId);
    }
}
