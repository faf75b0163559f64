using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.net.model.receive;

namespace rot.command.Network.receive
{
	// The server took the gems for a revive in the daily boss battle: count it, sync the gems, bring the leader back.
	public class OnDailyBossReviveCommand : ExtensionResponseBaseCommand
	{
		[Inject]
		public ReviveLeaderSignal reviveSignal { get; set; }

		[Inject]
		public ScaleGraySignal graySignal { get; set; }

		public override void Execute()
		{
			RecDailyBossRevive revive = packageProcessing.processReceivedPackage<RecDailyBossRevive>(param);
			GameLog.Log(CmdId.DAILY_BOSS_REVIVE.ToString(), revive);
			Service.Get<GameStaticData>().battleID = revive.sessionId;
			Service.Get<DungeonData>().reviveTimes = revive.reviveCount;
			Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, revive.currentGem, Reasons.SCENARIO_REVIVE, 0));
			reviveSignal.Dispatch();
			graySignal.Dispatch(false);
		}
	}
}
