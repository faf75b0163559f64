/*
 * Claims a mine's reward: the injected mineId is recorded with SetMiningClaimRewardRequest, and
 * then the same id is sent through the connector.
 */
using UnityEngine;

using rot.net;


using strange.extensions.command.impl;

namespace rot.command.Network.send
{
	public class SendMiningClaimRewardCommand : Command
	{
		[Inject]
		public int mineId { get;set;}	
		
		[Inject]
		public rot.net.ROTConnector connector { get;set;}

		[Inject]
		public CacheServerRequestData cacheServerRequestData { get; set; }
		public override void Execute ()
		{
			cacheServerRequestData.SetMiningClaimRewardRequest(mineId);
			connector.SendMiningClaimRewardRequest(mineId);
		}
	}
}
