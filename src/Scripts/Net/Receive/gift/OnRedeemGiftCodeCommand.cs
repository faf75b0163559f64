/*
 * Shows what a redeemed gift code granted. Each SFS object in the reply's rewards array becomes an
 * ItemInfo, and each ItemInfo is converted to a GiftInfo. The collect-gift popup then opens,
 * titled with the code and noting that the items were sent to mail.
 */
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using rot.net.model;
using LitJson2;
using rot.main.signals;
using rot.main.view;
using System.Collections.Generic;

namespace rot.command.Network.receive
{
    public class OnRedeemGiftCodeCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject]
        public ShowCollectGiftPopupSignal collectPopupSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.REDEEM_GIFT_CODE.ToString(), obj);
            string code = obj.GetUtfString("code");
            ISFSArray arrItemInfo = obj.GetSFSArray("rewards");
            // The array is sized from the SFS array's count and filled through a manual index, so
            // the rewards keep the server's order.
            ItemInfo[] rewards = new ItemInfo[arrItemInfo.Count];
            int index = 0;
            foreach (ISFSObject data in arrItemInfo)
            {
                rewards[index] = new ItemInfo(data);
                index++;
            }

            UnityEngine.DLog.Log(JsonMapper.ToJson(rewards));

            ShowRewards(rewards, code);
        }

        /// <summary>
        /// Converts rewards one to one in order; the title template gets the redeemed code as its
        /// only argument.
        /// </summary>
        private void ShowRewards(ItemInfo[] rewards, string code)
        {
            List<GiftInfo> gifts = new System.Collections.Generic.List<GiftInfo>();
            for (int i = 0; i < rewards.Length; i++)
            {
                gifts.Add(Utils.ConvertItemToGift(rewards[i]));
            }

            collectPopupSignal.Dispatch(new CollectGiftParameter(gifts, string.Format(LocalizationText.REDEEM_REWARD_TITLE, code),
                                                                          LocalizationText.ITEM_SENT_TO_MAIL, null, false));
        }
    }
}
