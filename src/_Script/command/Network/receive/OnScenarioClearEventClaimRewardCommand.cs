/*
 * Handles the server's reply to a scenario-clear reward claim. It records the claimed id in the
 * user's event data, shows the rewards in a gift popup, and then fires the update signal.
 */
using System.Collections.Generic;
using LitJson2;
using drataTo.Utils.Core;
using rot.main.signals.gameEvent;
using rot.main.view;
using rot.net.model;
using Sfs2X.Entities.Data;
using UnityEngine;
using rot.main.datamanager;

namespace rot.command.Network.receive
{
    public class OnScenarioClearEventClaimRewardCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateScenarioClearEventSignal updateSignal { get; set; }

        public override void Execute()
        {
            int claimedId = obj.GetInt("claimedRewardId");
            var rewards = obj.GetSFSArray("result");
            // Builds one ItemInfo per entry of the result array. An empty array gives zero items,
            // and the popup below still opens with an empty list.
            ItemInfo[] items = new ItemInfo[rewards.Count];
            for (int i = 0; i < rewards.Count; i++)
            {
                items[i] = new ItemInfo(rewards.GetSFSObject(i));
            }

            GameLog.Log("claimed reward id " + claimedId);
            GameLog.Log("result " + JsonMapper.ToJson(items));

            // This runs before the dispatch below, so listeners of the update signal already see
            // this reward as claimed.
            Service.Get<UserData>().eventData.scenarioClearData.SetClaimed(claimedId);
            ClaimRewards(items);

            updateSignal.Dispatch();
        }


        private void ClaimRewards(ItemInfo[] items)
        {
            var resultList = new List<GiftInfo>();
            for (int i = 0; i < items.Length; i++)
            {
                // Converts each item in server order.
                resultList.Add(Utils.ConvertItemToGift(items[i]));
                
            }

            Service.Get<SignalManager>().showCollectGiftPopupSignal.Dispatch(new CollectGiftParameter(resultList,
                LocalizationText.CONGRATS_YOU_GOT, LocalizationText.ITEM_SENT_TO_MAIL));
        }
    }
}
