/*
 * Takes no payload and only asks the connector to send the free key claim request to the server.
 */
using rot.main.datamanager;
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendClaimFreeKeyCommand : Command
    {
        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute ()
        {
            connector.SendClaimFreeKeyRequest ();
        }
    }
}
