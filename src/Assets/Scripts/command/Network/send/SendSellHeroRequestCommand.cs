/*
 * Command that sells the injected collected hero ids: it logs how many there are, caches the id
 * array in CacheServerRequestData, and then sends the same array through ROTConnector.
 */
using rot.net;
using UnityEngine;

public class SendSellHeroRequestCommand : strange.extensions.command.impl.Command
{
    [Inject]
    public int[] collectHeroIds { set; get; }

    [Inject]
    public ROTConnector connector { set; get; }

    [Inject]
    public CacheServerRequestData cacheServerRequestData { set; get; }

    public override void Execute()
    {
        DLog.Log("Sell Hero count: " + collectHeroIds.Length);

        cacheServerRequestData.SetSellHeroRequest(collectHeroIds);
        connector.SendSellHeroRequest(collectHeroIds);
    }
}
