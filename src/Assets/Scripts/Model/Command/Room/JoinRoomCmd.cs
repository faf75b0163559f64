/*
 * Asks the injected connector to join a room through its DoJoinRoom call.
 */
using strange.extensions.command.impl;
using rot.net;

namespace rot.command
{
    public class JoinRoomCmd : Command
    {
        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.DoJoinRoom();
        }
    }
}
