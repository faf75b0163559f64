/*
 * Sends the second arena leaderboard request for the injected season id through the connector.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendCheckOutSecondArenaLeaderBoardCommand : Command
    {
        [Inject]
        public SeasonId seasonId { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendCheckOutSecondArenaLeaderBoardRequest(seasonId);
        }
    }
}
