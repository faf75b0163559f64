/*
 * Ends a daily boss battle. The end payload is stored in the request cache first, then the same
 * object is sent through the connector.
 */
using strange.extensions.command.impl;
using rot.net;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendDailyBossEndBattleCommand : Command
    {
        [Inject]
        public SendDailyBossEndBattle send { get; set; }

        [Inject]
        public ROTConnector Connector { get; set; }

        [Inject]
        public CacheServerRequestData cache { get; set; }

        public override void Execute()
        {
            this.cache.SetDailyBossEnd(this.send);
            this.Connector.SendDailyBossEndBattleRequest(this.send);
        }
    }
}
