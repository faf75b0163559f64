/*
 * Handles the result of opening a crusade treasure node. It plays the opening sound, marks the
 * node as opened and builds a reward list that starts with gold and cp entries. Each result string
 * is added both to the player's collection and to that list. Gold and cp are then set to the
 * server's totals, and the list is shown in a popup before the crusade map refreshes.
 * ProcessResult parses each entry and passes it to AddToRewardList, which merges equal entries
 * into one with a count.
 */
using drataTo.Utils.Core;
using drataTo.Utils.Core.Context;
using Assets.Scripts.net.model.userdata;
using System.Collections.Generic;
using rot.main;
using rot.main.signals;
using rot.utils;
using rot.config;
using rot.main.datamanager;
using rot.net;

namespace rot.command.Network.receive
{
    public class OnOpenCrusadeTreasureCommand : strange.extensions.command.impl.Command
    {
		[Inject]
		public Sfs2X.Entities.Data.ISFSObject obj { get; set; }
		[Inject]
		public RefreshCrusadeMapSignal refreshMapSignal { get; set; }

        public OnOpenCrusadeTreasureCommand()
        {
        }

        public override void Execute()
        {
            int nodeId = obj.GetInt("nodeId");
            int gold = obj.GetInt("gold");
            long currentGold = obj.GetLong("currentGold");
			int cp = obj.GetInt ("cp");
			int currentCp = obj.GetInt ("currentCp");
            string[] results = obj.GetUtfStringArray("result");

            // Play sound
            SoundManager.Get().PlaySfx(UISfx.CRUSADE_TREASURE_OPEN, false, false);
            // Update opened treasure status
            Service.Get<CrusadeData>().addOpenedTreasure(nodeId);

			// Prepare reward list
			List<CrusadeRewardData> rewardList = new List<CrusadeRewardData>();
			// Add gold and cp to reward list
			rewardList.Add(new CrusadeRewardData("Gold:" + gold, 1));
			// The gold and cp entries are always added first, each with quantity 1, even when the
			// amount is zero.
			rewardList.Add(new CrusadeRewardData ("Cp:" + cp, 1));
            // Check item
            ProcessResult(results, rewardList);
			// Send tracking
			AchievementTools.SendMainQuestMetric(MainQuestMetric.EarnGoldFromCrusade, gold);
			// Update local key data
			Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.CRUSADE_REWARD));
			Service.Get<UserData>().SetCP (currentCp);
			// Show reward popup
			Service.Get<SignalManager>().showCrusadeOpenChestPopupSignal.Dispatch(rewardList);
			refreshMapSignal.Dispatch (false);
        }

        /// <summary>
        /// Each entry is a colon-separated string whose first part is the type. For Equipment,
        /// Scroll and Hero, the second and third parts are parsed as integers: "Hero:3:101" adds
        /// hero 101 at rank 3. A non-numeric part makes int.Parse throw. Entries of any other type
        /// only reach the reward list.
        /// </summary>
        void ProcessResult(string[] result, List<CrusadeRewardData> reward)
        {
            // Iterate through result to add corresponding local data
            for (int i = 0; i < result.Length; i++)
            {
                string playerInfo = result[i];
                string[] info = playerInfo.Split(':');

                string type = info[0];
                int rank, id;

                switch (type)
                {
                    case "Equipment":
						rank = int.Parse(info[1]);
						id = int.Parse(info[2]);
                        Service.Get<UserCollectData>().AddNewEquipment(rank, id);
                        break;
                    case "Scroll":
						rank = int.Parse(info[1]);
						id = int.Parse(info[2]);
                        int currentQuantity = Service.Get<UserCollectData>().GetCombineScrollCollectData(id).quantity;
                        Service.Get<UserCollectData>().SetScrollQuantity(id, currentQuantity + 1);
                        break;
                    case "RandomCoupon":
						rank = int.Parse(info[1]);
                        break;
                    case "Hero":
						rank = int.Parse(info[1]);
						id = int.Parse(info[2]);
                        Service.Get<UserCollectData>().AddNewHero(id, rank);
                        break;
                }

                // Every entry, whatever its type, goes into the list as its full string, so
                // whether entries merge depends on CrusadeRewardData.Equal.
                AddToRewardList(new CrusadeRewardData(playerInfo, 1), reward);
            }
        }

        /// <summary>
        /// Does a linear search. The first element for which Equal is true gets its quantity raised
        /// by one, and rData is dropped; if none matches, rData is appended. For example, a second
        /// result equal to an earlier one turns that entry's quantity from 1 to 2 instead of adding
        /// a row.
        /// </summary>
        void AddToRewardList(CrusadeRewardData rData, List<CrusadeRewardData> reward)
        {
            // Check whether this item is in list
            for (int i = 0; i < reward.Count; i++)
            {
                // Increase quantity if in
                if (reward[i].Equal(rData))
                {
                    reward[i].quantity += 1;
                    return;
                }
            }

            // Add to list if not in
            reward.Add(rData);
        }
    }
}
