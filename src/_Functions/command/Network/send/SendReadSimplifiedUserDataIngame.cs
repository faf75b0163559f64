/*
 * Forwards the injected SendReadSimplifiedUserDataByYoyoToken payload to the connector's
 * SendReadSimplifiedUserDataByYoyoTokenRequest. Nothing is cached or logged.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendReadSimplifiedUserDataIngameCommand : Command
    {
        [Inject]
        public SendReadSimplifiedUserDataByYoyoToken send { get;set; }
        
        [Inject]
        public ROTConnector connector { get; set;}

        public override void Execute ()
        {
			this.connector.SendReadSimplifiedUserDataByYoyoTokenRequest(this.send);
        }
    }
}
