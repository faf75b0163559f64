/*
 * Command that carries a guild joining request id and an accept flag, logs both values, and
 * forwards them in that same order to ROTConnector's respond-guild-joining request.
 */
using rot.net;

namespace Assets.Scripts.command.Network.send
{
    public class SendRespondGuildJoiningCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public string requestId { set; get; }

        [Inject]
        public bool accepted { set; get; }

        [Inject]
        public ROTConnector connector { set; get; }

        public override void Execute()
        {
            GameLog.Log("joining request repond: " + requestId + "  accept: " + accepted);
            connector.SendRespondGuildJoiningRequest(requestId, accepted);
        }
    }
}
