using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.defense;
using rot.net.model.receive;
using rot.net.model.send;

namespace rot.command.Network.receive
{
	// The server opened a defense mode battle: take its session, seed and chests, load the dungeon
	// of the chosen difficulty, make the team and go to the defense dungeon.
	public class OnDefenseModeStartBattleCommand : ExtensionResponseBaseCommand
	{
		[Inject]
		public CacheServerRequestData cache { get; set; }

		public override void Execute()
		{
			RecDefenseModeStartBattle start = packageProcessing.processReceivedPackage<RecDefenseModeStartBattle>(param);
			GameLog.Log(CmdId.DEFENSE_MODE_START_BATTLE.ToString(), start);
			SendDefenseModeStartBattle request = cache.GetDefenseModeStart();
			rot.utils.Tools.Random = new NFRandom(start.seed);
			GameStaticData gameStaticData = Service.Get<GameStaticData>();
			gameStaticData.battleID = start.sessionId;
			gameStaticData.isChallengeFailed = false;
			DefenseModeDataManager defenseMode = Service.Get<DefenseModeDataManager>();
			defenseMode.Chests = start.chestData;
			gameStaticData.dungeonTeamDataManager = defenseMode.GenerateTeamDataManager(defenseMode.CurrentDifficulty);
			Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(request.GetDungeonId());
			Service.Get<SignalManager>().goToNodeSignal.Dispatch("DefenseDungeon");
		}
	}
}
