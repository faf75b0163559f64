/*
 * Sells equipment: the injected array of collected equipment ids is stored with
 * SetSellEquipmentRequest first, then the same array is sent through the connector.
 */
using strange.extensions.command.impl;

public class SendEquipmentSellCommand : Command
{
[Inject]
public int[] collectedEquipmentIds { get; set; }

	[Inject]
	public rot.net.ROTConnector connector { get; set; }
	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }


	public override void Execute()
    {
        cacheServerRequestData.SetSellEquipmentRequest(collectedEquipmentIds);
        connector.SendEquipmentSellRequest(collectedEquipmentIds);
    }
}
