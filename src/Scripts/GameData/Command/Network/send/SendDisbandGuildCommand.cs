/*
 * Forwards the injected disband payload to the connector, which sends the guild disband request to
 * the server.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendDisbandGuildCommand : Command
    {
        [Inject]
        public SendDisbandGuild send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendDisbandGuildRequest(this.send);
        }
    }
}
