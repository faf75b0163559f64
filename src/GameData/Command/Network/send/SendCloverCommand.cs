/*
 * Sends a clover to the friend whose id is injected and leaves the whole request to the connector.
 */
using System;
using strange.extensions.command.impl;
using rot.net;

namespace rot.command.Network.send
{
    public class SendCloverCommand : Command
    {
        [Inject]
        public String friendId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendCloverTo(friendId);
        }
    }
}
