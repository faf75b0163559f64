/*
 * Equips an item on a hero. It logs the hero, equipment and slot from the injected
 * SendHeroEquipItem, hides the equipment comparer popup, caches the request, and sends it.
 */
using rot.net;
using UnityEngine;
using strange.extensions.command.impl;
using rot.net.model.send;
using drataTo.Core.Code.Utils;
using drataTo.Utils.Core;

public class SendHeroEquipItemCommand : Command
{
	[Inject]
	public  SendHeroEquipItem send { get; set; }


	[Inject]
	public rot.net.ROTConnector connector { get; set; }

	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute()
	{
		DLog.Log("Hero collectID: " + send.collectedHeroId + "  equip equipment: " + send.collectedEquipmentId + " slot: "  + send.slot);
		// The comparer popup is closed before the request is cached and sent.
		Service.Get<rot.main.datamanager.SignalManager>().hideEquipmentComparerPopupSignal.Dispatch();
		cacheServerRequestData.SetHeroEquipItemRequest(send);
		connector.SendHeroEquipItem(send);
	}
}
