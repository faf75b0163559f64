/*
 * Starts a defense mode battle. The start payload is cached before sending, and the end battle
 * command later reads its dungeon id from that cache.
 */
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendDefenseModeStartBattleCommand : Command
    {
        [Inject]
        public SendDefenseModeStartBattle send { get; set; }

        [Inject]
        public ROTConnector Connector { get; set; }

        [Inject]
        public CacheServerRequestData cacheServer { get; set; }

        public override void Execute()
        {
            this.cacheServer.SetDefenseModeStart(this.send);
            this.Connector.SendDefenseModeStartBattleRequest(this.send);
        }
    }
}
