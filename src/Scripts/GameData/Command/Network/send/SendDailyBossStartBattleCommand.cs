/*
 * Starts a daily boss battle. The start payload is cached through SetDailyBossStart, then that
 * same payload is sent as the start battle request through the connector.
 */
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendDailyBossStartBattleCommand : Command
    {
        [Inject]
        public SendDailyBossStartBattle send { get; set; }

        [Inject]
        public ROTConnector Connector { get; set; }

        [Inject]
        public CacheServerRequestData cacheServer { get; set; }

        public override void Execute()
        {
            this.cacheServer.SetDailyBossStart(this.send);
            this.Connector.SendDailyBossStartBattleRequest(this.send);
        }
    }
}
