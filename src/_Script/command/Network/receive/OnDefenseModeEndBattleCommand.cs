using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.net.model;
using rot.net.model.receive;
using rot.net.model.send;

namespace rot.command.Network.receive
{
	// The defense mode battle is over: keep the new defense mode data, put the rewards, pick-ups and event drops
	// in the inventory and show the result (a star for any cleared wave).
	public class OnDefenseModeEndBattleCommand : ExtensionResponseBaseCommand
	{
		[Inject]
		public CacheServerRequestData cache { get; set; }

		[Inject]
		public AddItemToInventorySignal addItemSignal { get; set; }

		public override void Execute()
		{
			RecDefenseModeEndBattle end = packageProcessing.processReceivedPackage<RecDefenseModeEndBattle>(param);
			GameLog.Log(CmdId.DEFENSE_MODE_END_BATTLE.ToString(), end);
			SendDefenseModeEndBattle request = cache.GetDefenseModeEndBattle();
			if (end.defenseModeData != null)
			{
				Service.Get<UserData>().defenseModeData = end.defenseModeData;
			}
			List<ItemInfo> items = new List<ItemInfo>();
			if (end.result != null) items.AddRange(end.result);
			if (end.pickup != null) items.AddRange(end.pickup);
			if (end.eventDrops != null) items.AddRange(end.eventDrops);
			for (int i = 0; i < items.Count; i++)
			{
				addItemSignal.Dispatch(new AddItemToInventoryParameters(items[i], false));
			}
			Service.Get<TemporaryCollectedRewardData>().SetVictoryRewards(end.result ?? new ItemInfo[0]);
			Service.Get<TemporaryCollectedRewardData>().SetCollectedRewards(items.ToArray());
			int star = request != null && request.GetCleardWave() > 0 ? 3 : 0;
			float time = Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false) * Service.Get<ConfigManager>().GetConstantConfig().frameDefaultDeltaTime;
			Service.Get<SignalManager>().finishBattleSignal.Dispatch(star, time);
			Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
			Service.Get<SignalManager>().popupResultSignal.Dispatch();
		}
	}
}
