/*
 * Command that forwards the injected tower id to ROTConnector's tower acquire-hero request.
 */
using rot.net;

public class SendTowerAcquireHeroCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public int towerId { set; get; }

    [Inject]
    public ROTConnector connector { set; get; }

    public override void Execute()
    {
        connector.SendTowerAcquireHeroRequest(towerId);
    }
}
