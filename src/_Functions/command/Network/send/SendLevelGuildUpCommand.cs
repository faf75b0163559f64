/*
 * Forwards the injected SendLevelGuildUp payload to the connector's SendLevelGuildUpRequest. No
 * caching or logging happens.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendLevelGuildUpCommand : Command
    {
        [Inject]
        public SendLevelGuildUp send { get;set; }
        
		[Inject]
		public ROTConnector connector { get; set;}

        public override void Execute ()
        {
            this.connector.SendLevelGuildUpRequest(this.send);
        }
    }
}
