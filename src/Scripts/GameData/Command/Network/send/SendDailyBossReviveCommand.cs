/*
 * Forwards the injected daily boss revive payload to the connector, which sends the revive
 * request; nothing is cached.
 */
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendDailyBossReviveCommand : Command
    {
        [Inject]
        public SendDailyBossRevive send { get; set; }

        [Inject]
        public ROTConnector Connector { get; set; }

        public override void Execute()
        {
            this.Connector.SendDailyBossReviveRequest(this.send);
        }
    }
}
