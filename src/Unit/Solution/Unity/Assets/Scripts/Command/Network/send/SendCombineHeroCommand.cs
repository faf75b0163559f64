/*
 * Logs the first two hero ids of the injected array, caches the array as the combine request, then
 * sends it through the connector.
 */
using UnityEngine;
using rot.net;
using strange.extensions.command.impl;

public class SendCombineHeroCommand : Command
{
	[Inject]
	public int[] dataBundle { get; set;}

	[Inject]
	public ROTConnector connector { get; set; }

	[Inject]
	public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute ()
	{
		// Indexes 0 and 1 are read, so the array needs at least two entries.
		DLog.Log("Send Combine hero: " + dataBundle[0] + "  " + dataBundle[1]);
		cacheServerRequestData.SetHeroCombineRequest(dataBundle);
		connector.SendCombineHeroRequest (dataBundle);
	}
}
