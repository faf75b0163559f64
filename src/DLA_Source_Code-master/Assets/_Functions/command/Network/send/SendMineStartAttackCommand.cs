/*
 * Passes the injected sessionId to the connector's SendMineStartAttackRequest and does nothing
 * else.
 */
using UnityEngine;

using rot.net;


using strange.extensions.command.impl;

namespace rot.command.Network.send
{
	public class SendMineStartAttackCommand : Command
	{
		[Inject]
		public string sessionId { get; set; }

		[Inject]
		public ROTConnector connector { get; set;}

		public override void Execute ()
		{
			connector.SendMineStartAttackRequest(sessionId);
		}
	}
}
