/*
 * Forwards the injected guild check-in payload to the connector, which sends the check-in request
 * to the server.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendCheckInGuildCommand : Command
    {
        [Inject]
        public SendCheckInGuild send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendCheckInGuildRequest(send);
        }
    }
}
