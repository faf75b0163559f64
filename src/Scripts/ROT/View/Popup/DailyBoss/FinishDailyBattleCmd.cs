using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.systems;
using rot.net.model;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace rot.command.dailyboss
{
	// The daily boss battle is over (won, or lost and not revived): the result, the frames played and the gold picked
	// up go to the server, whose answer shows the result.
	public class FinishDailyBattleCmd : Command
	{
		[Inject]
		public bool isWin { get; set; }

		public override void Execute()
		{
			NormalSceneRuleSystem ruleSystem = Service.Get<GameModeData>().RuleSystem;
			int elapsedFrames = ruleSystem != null ? ruleSystem.GetElapsedFrames(false) : 0;
			string sessionId = Service.Get<GameStaticData>().battleID;
			Service.Get<SignalManager>().sendDailyBossEndBattleSignal.Dispatch(new SendDailyBossEndBattle(sessionId, isWin, elapsedFrames, GetCollectedGold()));
		}

		private int GetCollectedGold()
		{
			int gold = 0;
			ItemInfo[] items = Service.Get<TemporaryCollectedRewardData>().GetCollectedRewards();
			if (items != null)
			{
				for (int i = 0; i < items.Length; i++)
				{
					if (items[i] != null && items[i].type == ItemInfo.Type.Gold)
					{
						gold += items[i].quantity;
					}
				}
			}
			return gold;
		}
	}
}
