/*
 * Stores the arena leaderboard reply. The global and friend arrays are each converted into
 * SecondArenaLeaderBoardRank entries in server order. They are then saved as the current or the
 * previous season's boards, depending on which season the cached request asked for.
 */
using Assets.Scripts.net;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using rot.net.model.send;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnCheckOutSecondArenaLeaderBoardCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] check out second arena leader board", obj);
            ISFSArray rankGlobalData = obj.GetSFSArray("global");
            SecondArenaLeaderBoardRank[] rankGlobal = new SecondArenaLeaderBoardRank[rankGlobalData.Count];
            for (int i = 0; i < rankGlobal.Length; i++)
            {
                rankGlobal[i] = new SecondArenaLeaderBoardRank(rankGlobalData.GetSFSObject(i));
            }

            ISFSArray rankFriendData = obj.GetSFSArray("friend");
            SecondArenaLeaderBoardRank[] rankFriend = new SecondArenaLeaderBoardRank[rankFriendData.Count];
            for (int i = 0; i < rankFriend.Length; i++)
            {
                rankFriend[i] = new SecondArenaLeaderBoardRank(rankFriendData.GetSFSObject(i));
            }

            // The reply does not say which season it holds; the cached season id decides, so it
            // must match the request being answered.
            if (cacheServerRequestData.seasonId == SeasonId.CurrentSeason)
            {
                Service.Get<ArenaCacheData>().UpdateCurrentLeaderboardGlobal(rankGlobal);
                Service.Get<ArenaCacheData>().UpdateCurrentLeaderboardFriend(rankFriend);
                Service.Get<SignalManager>().updateCurrentLeaderBoardSignal.Dispatch(rot.sea.pvp.arena.LeaderBoardType.ARENA_ALL);
            }
            else
            {
                // Previous-season boards are stored without dispatching a leaderboard update
                // signal; only the current-season branch tells the view to redraw.
                Service.Get<ArenaCacheData>().UpdatePreviousLeaderboardGlobal(rankGlobal);
                Service.Get<ArenaCacheData>().UpdatePreviousLeaderboardFriend(rankFriend);
            }

            GameLog.Log("global", rankGlobal);
            GameLog.Log("friend", rankFriend);
        }
    }
}
