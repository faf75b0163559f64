/*
 * Forwards the injected SendPublicMessage payload to the connector's SendPublicMessageRequest.
 * Nothing is cached or logged.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendPublicMessageCommand : Command
    {
        [Inject]
        public SendPublicMessage send { get;set; }
        
		[Inject]
		public ROTConnector connector { get; set;}

        public override void Execute ()
        {
            this.connector.SendPublicMessageRequest(this.send);
        }
    }
}
