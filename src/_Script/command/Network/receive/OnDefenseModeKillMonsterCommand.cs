using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model.receive;

namespace rot.command.Network.receive
{
	// A monster killed in defense mode: the server answers with what it dropped and the defense points now held.
	public class OnDefenseModeKillMonsterCommand : ExtensionResponseBaseCommand
	{
		public override void Execute()
		{
			RecDefenseModeKillMonster kill = packageProcessing.processReceivedPackage<RecDefenseModeKillMonster>(param);
			GameLog.Log(CmdId.DEFENSE_MODE_KILL_MONSTER.ToString(), kill);
			TemporaryCollectedRewardData collected = Service.Get<TemporaryCollectedRewardData>();
			if (kill.result != null && kill.result.Length > 0)
			{
				collected.AddCollectedRewards(kill.result);
			}
			collected.AddDp(kill.currentDp - collected.GetTotalDp());
		}
	}
}
