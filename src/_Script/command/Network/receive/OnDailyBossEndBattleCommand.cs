using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.net.model;
using rot.net.model.receive;
using rot.net.model.send;

namespace rot.command.Network.receive
{
	// The daily boss battle is over: keep the new challenge counts, put the rewards and event drops in the
	// inventory, sync the gold and show the result.
	public class OnDailyBossEndBattleCommand : ExtensionResponseBaseCommand
	{
		[Inject]
		public CacheServerRequestData cache { get; set; }

		[Inject]
		public AddItemToInventorySignal addItemSignal { get; set; }

		public override void Execute()
		{
			RecDailyBossEndBattle end = packageProcessing.processReceivedPackage<RecDailyBossEndBattle>(param);
			GameLog.Log(CmdId.DAILY_BOSS_END_BATTLE.ToString(), end);
			SendDailyBossEndBattle request = cache.GetDailyBossEnd();
			bool win = request != null && request.IsWin();
			if (end.dailyBossData != null)
			{
				Service.Get<UserData>().dailyBossData = end.dailyBossData;
			}
			List<ItemInfo> items = new List<ItemInfo>();
			if (end.result != null) items.AddRange(end.result);
			if (end.eventDrops != null) items.AddRange(end.eventDrops);
			for (int i = 0; i < items.Count; i++)
			{
				addItemSignal.Dispatch(new AddItemToInventoryParameters(items[i], false));
			}
			Service.Get<TemporaryCollectedRewardData>().SetVictoryRewards(end.result ?? new ItemInfo[0]);
			Service.Get<TemporaryCollectedRewardData>().SetCollectedRewards(items.ToArray());
			Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, int.Parse(end.currentGold), Reasons.DUNGEON_REWARD, 0f));
			float time = Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false) * Service.Get<ConfigManager>().GetConstantConfig().frameDefaultDeltaTime;
			Service.Get<SignalManager>().finishBattleSignal.Dispatch(win ? 3 : 0, time);
			Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
			Service.Get<SignalManager>().popupResultSignal.Dispatch();
		}
	}
}
