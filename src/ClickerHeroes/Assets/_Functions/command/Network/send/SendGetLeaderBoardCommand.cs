/*
 * Calls the injected connector's SendGetLeaderBoardRequest with no arguments, which is the same
 * request SendGetCurrentLeaderBoardCommand sends.
 */
using rot.net;
using rot.net.model.send;

using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class SendGetLeaderBoardCommand : Command
    {
        [Inject]
        public ROTConnector connector { get; set;}

        public override void Execute ()
        {
            this.connector.SendGetLeaderBoardRequest();
        }
    }
}
