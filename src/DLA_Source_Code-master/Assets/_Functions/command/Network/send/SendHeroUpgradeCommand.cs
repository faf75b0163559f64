/*
 * Upgrades a hero using other collected heroes as material. It logs, shows the input-blocking
 * popup, caches a SendHeroUpgradeObject built from both values, and sends them.
 */
using rot.net;
using UnityEngine;
using strange.extensions.command.impl;
using drataTo.Core.Code.Utils;
using drataTo.Utils.Core;

public class SendHeroUpgradeCommand : Command
{
	[Inject]
	public int collectedHeroId { get; set; }

	[Inject]
	public int[] materialCollectedHeroIds { get; set; }

	[Inject]
	public rot.net.ROTConnector connector { get; set; }

	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute()
	{
		// materialCollectedHeroIds must not be null, because its Length is read here.
		DLog.Log("Upgrade hero collectID: " + collectedHeroId + "  material count: " + materialCollectedHeroIds.Length);
		Service.Get<rot.main.datamanager.SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
		cacheServerRequestData.SetHeroUpgradeRequest(new SendHeroUpgradeObject(collectedHeroId, materialCollectedHeroIds));
		connector.SendHeroUpgradeRequest(collectedHeroId, materialCollectedHeroIds);
	}
}
