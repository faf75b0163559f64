/*
 * Asks the connector to disassemble the collected hero identified by the injected id.
 */
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
	public class SendDisassembleHeroCommand : Command
	{
        [Inject]
		public int collectedHeroId { get; set;}

		[Inject]
		public ROTConnector connector {get;set;}

		public override void Execute ()
		{
			connector.SendDisassembleHeroRequest(collectedHeroId);
		}
	}
}
