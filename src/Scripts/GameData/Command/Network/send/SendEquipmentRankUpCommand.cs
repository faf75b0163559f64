/*
 * Asks the connector to rank up the collected equipment identified by the injected id.
 */
using strange.extensions.command.impl;
using rot.net;

namespace Assets.Scripts.command.Network.send
{
	public class SendEquipmentRankUpCommand : Command
	{
		[Inject]
		public int collectEquipmentId { get; set; }
		
		[Inject]
		public ROTConnector connector { get; set;}
		
		public override void Execute ()
		{
			connector.SendEquipmentRankUpRequest(collectEquipmentId);
		}
	}
}
