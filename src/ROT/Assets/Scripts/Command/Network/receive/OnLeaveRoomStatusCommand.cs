/*
 * Receives the status reply for leaving a room and does nothing with it.
 */
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnLeaveRoomStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {

        }
    }
}
