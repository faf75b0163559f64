/*
 * Applies a successful scenario star chest claim. It parses the reward items and the updated list
 * of received chests, syncs gold and gem from the server values, stores the chest list in world
 * map data, and adds any scenario keys among the rewards to the dungeon key count. The chest
 * status is then refreshed, a popup shows the rewards configured for the claimed chest from the
 * request cache, and the reward popup is hidden.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using rot.main.datamanager;
using rot.main.view;
using rot.main.signals;
using rot.main.starchest;
using rot.net.model;

namespace rot.command.Network.receive
{
    public class OnClaimScenarioStarChestCommand : strange.extensions.command.impl.Command
    {
        [Inject] public ISFSObject obj { get; set; }
        [Inject] public UpdateStarChestStatusSignal updateStarChestStatusSignal { get; set; }
        [Inject] public CacheServerRequestData CacheServerRequestData { get; set; }
        [Inject] public HideStarChestRewardPopupSignal hideStarChestRewardPopupSignal { get; set; }

		public override void Execute ()
		{
			long currentGold = obj.GetLong("currentGold");
			int currentGem = obj.GetInt("currentGem");
			ISFSArray chestsData = obj.GetSFSArray("result");
			ItemInfo[] rewards = new ItemInfo[chestsData.Count];
			for (int i = 0 ; i < chestsData.Count; i++) {
				rewards[i] = new ItemInfo(chestsData.GetSFSObject(i));
			}

			ISFSArray receivedStarChestsData = obj.GetSFSArray("receivedScenarioStarChests");
			Assets.Scripts.net.model.userdata.ScenarioStarChest[] receivedStarChests = new Assets.Scripts.net.model.userdata.ScenarioStarChest[receivedStarChestsData.Count];
			for (int i = 0 ; i < receivedStarChestsData.Count; i++) {
				receivedStarChests[i] = new Assets.Scripts.net.model.userdata.ScenarioStarChest(receivedStarChestsData.GetSFSObject(i));
			}

			GameLog.NetworkPacketLog("claim scenario star chest", obj);
			GameLog.Log("current gold " + currentGold);
			GameLog.Log("current gem " + currentGem);
			GameLog.Log("rewards ", rewards);
			GameLog.Log("chests", receivedStarChests);

            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.SCENARIO_STARCHEST));
			Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, currentGem, Reasons.SCENARIO_STARCHEST));

			Service.Get<WorldMapData>().UpdateStarChestData(receivedStarChests);

			// Only ScenarioKey rewards are applied here, added on top of the current key count;
			// other reward types in the list are not handled by this loop.
			for (int i = 0; i < rewards.Length; i++) {
				ItemInfo reward = rewards [i];
				switch (reward.type) {
				case ItemInfo.Type.ScenarioKey:
					Service.Get<UserData>().AddDungeonKey(reward.quantity);
					break;
				}
			}

			UpdateUI();
			ShowResult();

			// Dispatched last, after the receive popup has been requested.
			hideStarChestRewardPopupSignal.Dispatch();
		}

		void UpdateUI()
		{
			updateStarChestStatusSignal.Dispatch();
		}

		void ShowResult()
		{
			// The popup lists the rewards defined in config for the claimed chest, not the parsed
			// reply items.
			ScenarioStarChestInfo info = Service.Get<ConfigManager>().GetScenarioStarChestConfig().GetChest(CacheServerRequestData.GetClaimScenarioStarChestConfigId());
			List<GiftInfo> items = Service.Get<StarChestDataManager>().GetRewardInfos(info);
			Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(items);
		}
    }
}
