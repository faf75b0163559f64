/*
 * Forwards the injected SendLockHero payload to the connector's SendLockHeroRequest. No caching or
 * logging happens.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendLockHeroCommand : Command
    {
        [Inject]
        public SendLockHero send { get;set; }
        
        [Inject]
        public ROTConnector connector { get; set;}

        public override void Execute ()
        {
            this.connector.SendLockHeroRequest(this.send);
        }
    }
}
