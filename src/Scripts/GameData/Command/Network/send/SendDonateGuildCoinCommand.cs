/*
 * Sends a guild coin donation of the injected amount through the connector; the amount is not
 * checked here.
 */
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendDonateGuildCoinCommand : Command
    {
        [Inject]
        public int amount { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendDonateGuildCoinRequest(amount);
        }
    }
}
