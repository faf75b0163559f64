using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model.receive;

namespace rot.command.Network.receive
{
	// A portal skill used in defense mode: the server answers with the defense points left.
	public class OnDefenseModeUseSkillCommand : ExtensionResponseBaseCommand
	{
		public override void Execute()
		{
			RecDefenseModeUseSkill use = packageProcessing.processReceivedPackage<RecDefenseModeUseSkill>(param);
			GameLog.Log(CmdId.DEFENSE_MODE_USE_SKILL.ToString(), use);
			TemporaryCollectedRewardData collected = Service.Get<TemporaryCollectedRewardData>();
			collected.AddDp(use.currentDp - collected.GetTotalDp());
		}
	}
}
