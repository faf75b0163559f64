/*
 * Starts an arena PvP battle once the server accepts it. The parsed RecPvpStart spends a PvP key,
 * stores the battle id and seeds the shared random generator. The opponent team is built from the
 * opponent cached for the start request, and both teams get a name, avatar and level. The start
 * callback is dispatched first, followed by the achievement and tracking signals.
 */
using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using Sfs2X.Entities.Data;
using rot.main.signals;
using rot.main;
using rot.main.datamanager;
using rot.main.parameter;
using rot.config;
using rot.utils;
using rot.net.analytics;
using rot.net.model.receive;

namespace rot.command.Network.receive
{
	public class OnPvpStartCommand : ExtensionResponseBaseCommand
	{
		[Inject]
		public ISFSObject obj { get; set; }
		[Inject]
		public CacheServerRequestData cacheServerRequestData { get; set; }

		public OnPvpStartCommand()
		{
		}

		public override void Execute()
		{
			// try to process package
			RecPvpStart data = packageProcessing.processReceivedPackage<RecPvpStart> (obj);
            GameLog.Log("pvp start", data);

			Service.Get<UserData> ().SubPvpKey ();
			Service.Get<GameStaticData> ().battleID = data.battleId;
			Service.Get<GameStaticData> ().sessionId = null; // not a second-arena battle: its end is PVP_END

			// processed successfully
			// store RNG seed
			Tools.Random = new NFRandom (data.seed);

			// This is the same cached id that the end command uses to find the opponent.
			string opponentId = cacheServerRequestData.GetStartPvpRequest ();
			ArenaOpponentData opponentData = Service.Get<ArenaCacheData> ().GetArenaOpponentData (opponentId);

            TeamWithFormationBuffDataManager oppTeam = new TeamWithFormationBuffDataManager();
			// The opponent team is a new manager on each start. The player's team is the shared
			// MyArenaAttackTeamManager service, so its name, avatar and level are overwritten
			// every time.
			oppTeam.ChangeTeam (opponentData.GetListHeroDatas (), opponentData.GetListSlotHaveHero (), opponentData.GetFormationId (),opponentData.GetFormationEnhanceLv ());

            TeamWithFormationBuffDataManager myTeam = Service.Get<MyArenaAttackTeamManager>();
			myTeam.name = Service.Get<UserData>().name;
			myTeam.avatar = Service.Get<UserData>().avatar;
			myTeam.level = Service.Get<UserData>().GetLevel();

			oppTeam.name = opponentData.name;
			oppTeam.level = opponentData.level;
			oppTeam.avatar = opponentData.avatar;

			Service.Get<SignalManager>().startPvpRequestCallback.Dispatch(new StartPvPParameter(myTeam, oppTeam, "PvPArena"));

			Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(8, 1));
			SendTracking();
		}

		void SendTracking()
		{
			Service.Get<SignalManager>().sendTrackSignal.Dispatch(new TrackArenaStartBattle());
		}
	}
}
