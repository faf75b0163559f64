/*
 * Starts a new second arena season on the client. The season and a leaderboard rank are read from
 * the packet by JSON mapping. The rank held so far moves into previousSeasonLeaderBoardRank and
 * the packet's rank becomes the current one. The season is then applied through
 * UpdateArenaNewSeason, and arena views are signalled.
 */
using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using rot.main.signals;
using Assets.Scripts.net.model.userdata;
using rot.net;
using LitJson2;
using rot.config;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnNotifySecondArenaNewSeasonStartedCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

		[Inject]
		public UpdateArenaDataSignal updateArenaDataSignal {get;set;}


		public OnNotifySecondArenaNewSeasonStartedCommand()
        {
        }

        public override void Execute()
        {
			GameLog.NetworkPacketLog("[raw] notify second arena new season started", obj);

			SecondArenaSeason season = JsonMapper.ToObject<SecondArenaSeason> (ISFSObjectSerializer.ToJson (obj.GetSFSObject ("season")));
			LeaderBoardRank previousLeaderBoardRank = JsonMapper.ToObject<LeaderBoardRank> (ISFSObjectSerializer.ToJson (obj.GetSFSObject ("rank")));

			GameLog.Log ("new second arena season start", season);

			// This copy must run before the next line overwrites leaderBoardRank, or the rank held
			// until now would be lost.
			Service.Get<UserData>().userSecondArenaData.previousSeasonLeaderBoardRank = Service.Get<UserData>().userSecondArenaData.leaderBoardRank;
			Service.Get<UserData>().userSecondArenaData.leaderBoardRank = previousLeaderBoardRank;
			Service.Get<UserData>().UpdateArenaNewSeason (season);

			updateArenaDataSignal.Dispatch ();
		}

    }
}
