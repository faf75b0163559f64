using rot.net;

public class SendTowerStartCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public SendTowerStart send { set; get; }

    [Inject]
    public ROTConnector connector { set; get; }

    public override void Execute()
    {
        connector.SendTowerStart(send);
    }
}
