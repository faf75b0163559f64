using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.dailyboss;
using rot.net.model.receive;
using rot.net.model.send;

namespace rot.command.Network.receive
{
	// The server opened a daily boss battle: take its session and seed, load the dungeon asked for,
	// make the team of the chosen mode and go to the daily dungeon.
	public class OnDailyBossStartBattleCommand : ExtensionResponseBaseCommand
	{
		[Inject]
		public CacheServerRequestData cache { get; set; }

		public override void Execute()
		{
			RecDailyBossStartBattle start = packageProcessing.processReceivedPackage<RecDailyBossStartBattle>(param);
			GameLog.Log(CmdId.DAILY_BOSS_START_BATTLE.ToString(), start);
			SendDailyBossStartBattle request = cache.GetDailyBossStart();
			rot.utils.Tools.Random = new NFRandom(start.seed);
			GameStaticData gameStaticData = Service.Get<GameStaticData>();
			gameStaticData.battleID = start.sessionId;
			gameStaticData.isChallengeFailed = false;
			DailyBossDataManager dailyBoss = Service.Get<DailyBossDataManager>();
			gameStaticData.dungeonTeamDataManager = dailyBoss.GenerateTeamDataManager(dailyBoss.DailyBossModeSelected);
			Service.Get<DungeonData>().reviveTimes = 0;
			Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(request.GetDungeonId());
			Service.Get<SignalManager>().goToNodeSignal.Dispatch("DailyDungeon");
		}
	}
}
