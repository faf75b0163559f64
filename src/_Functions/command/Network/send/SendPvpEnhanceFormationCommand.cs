/*
 * Sends the injected formation config id to the connector's SendPvpEnhanceFormationRequest. The id
 * is forwarded without checks or caching.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendPvpEnhanceFormationCommand : Command
    {
        [Inject]
        public int formationConfigId { get;set; }
        
		[Inject]
		public ROTConnector connector { get; set;}

        public override void Execute ()
        {
            this.connector.SendPvpEnhanceFormationRequest(this.formationConfigId);
        }
    }
}
