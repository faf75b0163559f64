/*
 * Command that sends the injected Purpose team id to ROTConnector's team select request as its
 * integer value.
 */
using rot.net;
using rot.net.model.send;

public class SendTeamSelectCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public Purpose teamId { set; get; }

    [Inject]
    public ROTConnector connector { set; get; }

    public override void Execute()
    {
        connector.SendTeamSelectRequest((int)teamId);
    }
}
