/*
 * Unequips an item from a hero: hides the equipment comparer popup, records the injected
 * SendHeroUnequipItem in CacheServerRequestData, then sends the same object through the connector.
 */
using rot.net;
using UnityEngine;
using strange.extensions.command.impl;
using drataTo.Core.Code.Utils;
using drataTo.Utils.Core;

public class SendHeroUnequipItemRequestCommand : Command
{
    [Inject]
    public SendHeroUnequipItem param { get; set; }

    [Inject]
    public rot.net.ROTConnector connector { get; set; }
    [Inject]
    public CacheServerRequestData cacheServerRequestData { get; set; }

    public override void Execute()
    {
		Service.Get<rot.main.datamanager.SignalManager>().hideEquipmentComparerPopupSignal.Dispatch();
        cacheServerRequestData.SetHeroUnequipItemRequest(param);
        connector.SendHeroUnequipItem(param);
    }
}
