/*
 * Handles a successful second VIP daily claim. The rewards array is parsed into ItemInfo values,
 * and the secondVipData object is converted to JSON and mapped onto SecondVipData, which replaces
 * the user's stored copy. The rewards are then shown in a collect-gift popup before the success
 * signal fires.
 */
using drataTo.Utils.Core;
using UnityEngine;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using Assets.Scripts.net.model.userdata;
using UtilsLib.Logic;
using LitJson2;
using rot.main.datamanager;
using rot.main.signals;

using rot.net.model;

namespace rot.command.Network.receive {
	public class OnSecondVipDailyCheckInCommand : Command
	{
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnSecondVipClaimDailySuccessSignal onSecondVipClaimDailySuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] second vip daily check in", obj);
            ISFSArray receipt = obj.GetSFSArray("rewards");
            ItemInfo[] items = new ItemInfo[receipt.Count];
            for (int i = 0; i < receipt.Count; i++)
            {
                items[i] = new ItemInfo(receipt.GetSFSObject(i));
            }

            // The nested object goes through ISFSObjectSerializer.ToJson so that LitJson can map
            // it onto SecondVipData by field name.
            SecondVipData secondVipData = JsonMapper.ToObject<SecondVipData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("secondVipData")));
            GameLog.Log("rewards", items);
            GameLog.Log("second vip data", secondVipData);
            SaveVipData(secondVipData);
            ClaimRewards(items);
            onSecondVipClaimDailySuccessSignal.Dispatch();
        }

        private void SaveVipData(SecondVipData data) {
            Service.Get<UserData>().secondVipData = data;
        }

        /// <summary>
        /// Converts each reward with Utils.ConvertItemToGift, keeping their order, and shows them
        /// together in one popup titled with the VIP daily gift text and the item-sent-to-mail
        /// message. An empty rewards array still opens the popup, with an empty list.
        /// </summary>
        private void ClaimRewards(ItemInfo[] items) {
            List<GiftInfo> lstGifts = new List<GiftInfo>();
            for (int i = 0; i < items.Length; i++)
            {
                lstGifts.Add(Utils.ConvertItemToGift(items[i]));
            }
            Service.Get<SignalManager>().showCollectGiftPopupSignal.Dispatch(new rot.main.view.CollectGiftParameter(lstGifts, LocalizationText.VIP_CLAIM_DAILY_GIFT_TITLE, LocalizationText.ITEM_SENT_TO_MAIL, null, false));
        }
    }
}
