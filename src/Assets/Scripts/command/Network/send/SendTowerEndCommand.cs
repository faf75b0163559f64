using rot.net;

public class SendTowerEndCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public bool result { set; get; }

    [Inject]
    public string battleId { set; get; }

    [Inject]
    public int elapsedFrames { set; get; }

    [Inject]
    public ROTConnector connector { set; get; }

    public override void Execute()
    {
        connector.SendTowerEndRequest(result, battleId, elapsedFrames);
    }
}
