/*
 * Asks the connector to cancel the pending guild joining request whose id is injected, with no
 * caching or other state.
 */
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendCancelGuildJoiningCommand : Command
    {
        [Inject]
        public string requestId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute ()
        {
            connector.SendCancelGuildJoiningRequest(requestId);
        }
    }
}
