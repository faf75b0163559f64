/*
 * Forwards the injected SendPromoteGuildMember payload to the connector's
 * SendPromoteGuildMemberRequest. Nothing is cached or logged.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendPromoteGuildMemberCommand : Command
    {
        [Inject]
        public SendPromoteGuildMember send { get;set; }
        
		[Inject]
		public ROTConnector connector { get; set;}

        public override void Execute ()
        {
            this.connector.SendPromoteGuildMemberRequest(this.send);
        }
    }
}
