/*
 * Applies a second arena end-of-season reward claim. An empty rewards array shows a
 * nothing-to-collect tooltip and only refreshes arena data. Otherwise, the previous season id is
 * appended to the claimed rewards. The popup parameter is filled from the previous season's rank
 * and arena points and from the first two rewards, and the season-end popup is shown before arena
 * data refreshes.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using Sfs2X.Entities.Data;
using UnityEngine;
using Assets.Scripts.net.model.userdata;
using rot.net.model;
using rot.main.view;

namespace rot.command.Network.receive
{
	public class OnClaimSecondArenaEndSeasonRewardCommand : strange.extensions.command.impl.Command
	{
        [Inject] public ISFSObject obj { get; set; }
        [Inject] public UpdateArenaDataSignal updateArenaDataSignal { get; set; }

        public override void Execute ()
		{
            GameLog.NetworkPacketLog("[raw] ClaimSecondArenaEndSeasonReward", obj);

            ISFSArray itemsData = obj.GetSFSArray("rewards");
            ItemInfo[] items = new ItemInfo[itemsData.Count];

            // The early return keeps an empty claim from being recorded as claimed for the season.
            if (items.Length == 0)
            {
                Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(Localization.Get("NOTHING_TO_COLLECT"), new Vector3(0, 26, 0)));
                updateArenaDataSignal.Dispatch();
                return;
            }

            ClaimedEndSeasonReward claimedEndSeasonReward = new ClaimedEndSeasonReward();
            claimedEndSeasonReward.seasonId = Service.Get<UserData>().userSecondArenaData.previousSeason.id;

            List<ClaimedEndSeasonReward> claimedEndSeasonRewards = new List<ClaimedEndSeasonReward>(Service.Get<UserData>().userSecondArenaData.claimedEndSeasonRewards);
            claimedEndSeasonRewards.Add(claimedEndSeasonReward);
            Service.Get<UserData>().userSecondArenaData.claimedEndSeasonRewards = claimedEndSeasonRewards.ToArray();

            SecondArenaEndSeasonRewardPopupParameter parameter = new SecondArenaEndSeasonRewardPopupParameter();
            parameter.content = LocalizationText.SEASON_END_REWARD_POPUP_TIP1;
            parameter.arenapoint = Service.Get<UserData>().userSecondArenaData.previousSeasonLeaderBoardRank.arenaPoint.point;
            parameter.rank = Service.Get<UserData>().userSecondArenaData.previousSeasonLeaderBoardRank.rank;

            // Every reward is parsed, but only indices 0 and 1 feed the popup. A Gem reward sets
            // the first amount and label, and a Gp reward sets the second; labels are the
            // lowercased type names. For rewards [Gp 50, Gem 10], this gives get_2=50 and
            // get_1=10, and other types leave the fields unset.
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new ItemInfo(itemsData.GetSFSObject(i));
                if (i < 2)
                {
                    switch (items[i].type)
                    {
                        case ItemInfo.Type.Gem:
                            parameter.get_1 = items[i].quantity;
                            parameter.str_get_1 = items[i].type.ToString().ToLower();
                            break;
                        case ItemInfo.Type.Gp:
                            parameter.get_2 = items[i].quantity;
                            parameter.str_get_2 = items[i].type.ToString().ToLower();
                            break;
                    }
                }
            }

            Service.Get<SignalManager>().showSecondArenaEndSeasonRewardSignal.Dispatch(parameter);

            updateArenaDataSignal.Dispatch();
		}
	}
}
