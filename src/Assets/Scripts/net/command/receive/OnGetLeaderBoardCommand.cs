/*
 * Handles a leaderboard reply by parsing the packet into RecGetLeaderBoard. It then asks both the
 * leaderboard and the current-leaderboard listeners to refresh the ARENA_ALL board.
 */
using rot.main.datamanager;
using rot.main.signals;
using rot.net.model.receive;
using Sfs2X.Entities.Data;
using rot.sea.pvp.arena;

namespace rot.command.Network.receive
{
    public class OnGetLeaderBoardCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateLeaderBoardSignal updateLeaderBoardSignal { get; set; }

        [Inject]
        public UpdateCurrentLeaderBoardSignal updateCurrentLeaderBoardSignal { get; set; }


        public override void Execute()
        {
            RecGetLeaderBoard content = new RecGetLeaderBoard(obj);

            // Each signal is sent only if injection supplied it; the full-board refresh goes out
            // before the current-board one.
            if (updateLeaderBoardSignal != null)
            {
                updateLeaderBoardSignal.Dispatch(LeaderBoardType.ARENA_ALL);
            }

            if (updateCurrentLeaderBoardSignal != null)
            {
                updateCurrentLeaderBoardSignal.Dispatch(LeaderBoardType.ARENA_ALL);
            }
        }
    }
}
