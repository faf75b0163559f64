/*
 * Command that stores the injected SendTowerStart in CacheServerRequestData and then sends that
 * same object through ROTConnector.
 */
using rot.net;

public class SendTowerStartCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public SendTowerStart send { set; get; }

    [Inject]
    public ROTConnector connector { set; get; }

    [Inject]
    public CacheServerRequestData cacheServer { get; set; }

    public override void Execute()
    {
        cacheServer.SetTowerStartRequest(send);
        connector.SendTowerStart(send);
    }
}
