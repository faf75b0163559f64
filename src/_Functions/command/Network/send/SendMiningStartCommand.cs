/*
 * Starts mining: the injected SendMiningStart payload is cached with SetMiningStartRequest, and
 * then the connector sends the same object.
 */
using UnityEngine;

using rot.net;
using rot.net.model.send;

using strange.extensions.command.impl;

namespace rot.command.Network.send
{
	public class SendMiningStartCommand : Command
	{
		[Inject]
		public SendMiningStart send { get; set;}

		[Inject]
		public rot.net.ROTConnector connector { get; set;}
		[Inject]
		public CacheServerRequestData cacheServerRequestData { get; set; }
		
		public override void Execute ()
		{
			cacheServerRequestData.SetMiningStartRequest(send);
			this.connector.SendMiningStartRequest(send);
		}
	}
}
