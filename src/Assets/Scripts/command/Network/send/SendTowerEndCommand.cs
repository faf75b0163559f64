/*
 * Ends a tower battle: the three injected values are wrapped in a SendTowerEnd and stored in
 * CacheServerRequestData, and the same values are then sent separately through ROTConnector.
 */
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

    [Inject]
    public CacheServerRequestData cacheServer { get; set; }

    public override void Execute()
    {
        cacheServer.SetTowerEndRequest(new SendTowerEnd(result, battleId, elapsedFrames));
        connector.SendTowerEndRequest(result, battleId, elapsedFrames);
    }
}
