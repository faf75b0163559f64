/*
 * Sends a rank-up request through the connector for the collected hero identified by the injected
 * collectHeroId.
 */
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendHeroRankUpCommand : Command
    {
        [Inject]
        public int collectHeroId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendHeroRankUpRequest(collectHeroId);
        }
    }
}
