/*
 * Handles a failed leaderboard request by only logging the status; no popup is shown and no cached
 * data changes.
 */
using Assets.Scripts.net;
using rot.main.datamanager;
using rot.net;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnCheckOutSecondArenaLeaderBoardStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
        }
    }
}
