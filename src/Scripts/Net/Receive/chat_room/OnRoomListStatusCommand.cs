/*
 * Handles a failed room list request by only logging the status; no popup is shown.
 */
using strange.extensions.command.impl;
using rot.net;

namespace rot.command.Network.receive
{
    public class OnRoomListStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }
        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
        }
    }
}
