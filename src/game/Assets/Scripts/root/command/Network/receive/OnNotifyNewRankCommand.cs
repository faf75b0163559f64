/*
 * Updates the user's rank in the second arena and then dispatches the arena update signal.
 */
using Sfs2X.Entities.Data;
using rot.net.model;
using drataTo.Utils.Core;
using Assets.Scripts.net.model.userdata;
using rot.main.signals;

namespace rot.command.Network.receive
{
    public class OnNotifyNewRankCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

		[Inject]
		public UpdateArenaDataSignal updateArenaDataSignal { get; set; }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("notify new rank", obj);

			int rank = obj.GetInt("rank");
			GameLog.Log("new rank " + rank, false);

			UserSecondArenaData userSecondArenaData = Service.Get<UserData>().userSecondArenaData;
			// With no rank object yet, a new one is created with the rank and an ArenaPoint for
			// the current season. Otherwise only the rank number changes and the existing points
			// are kept.
			if (userSecondArenaData.leaderBoardRank == null) {
				userSecondArenaData.leaderBoardRank = new LeaderBoardRank(rank, new ArenaPoint(userSecondArenaData.currentSeason.id));
			} else {
				userSecondArenaData.leaderBoardRank.rank = rank;
			}
			updateArenaDataSignal.Dispatch ();
        }
    }
}
