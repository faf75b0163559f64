/*
 * Sends the request to open the crusade treasure at the injected nodeId through the connector.
 * Nothing is cached.
 */
using UnityEngine;

using rot.net;


using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
	public class SendOpenCrusadeTreasureCommand : Command
	{
		[Inject]
		public int nodeId { get;set;}	

		[Inject]
		public rot.net.ROTConnector connector { get;set;}

		public override void Execute ()
		{
			connector.SendOpenCrusadeTreasureRequest(nodeId);
		}
	}
}
