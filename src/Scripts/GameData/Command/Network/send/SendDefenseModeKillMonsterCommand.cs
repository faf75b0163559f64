/*
 * Forwards the injected defense mode kill-monster payload to the connector, which sends it to the
 * server unchanged.
 */
using strange.extensions.command.impl;
using rot.net;
using rot.net.model.send;

namespace Assets.Scripts.command.Network.send
{
    public class SendDefenseModeKillMonsterCommand : Command
    {
        [Inject]
        public SendDefenseModeKillMonster send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendDefenseModeKillMonsterRequest(this.send);
        }
    }
}
