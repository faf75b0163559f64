/*
 * Sends a join-guild request for the injected guildId through the connector. The id is not checked
 * before it is sent.
 */
using rot.net;

using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendJoinGuildCommand : Command
    {
        [Inject]
        public int guildId { get; set;}

        [Inject]
        public ROTConnector connector { get; set;}

        public override void Execute ()
        {
            this.connector.SendJoinGuildRequest(this.guildId);
        }
    }
}
