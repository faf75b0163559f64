/*
 * Applies a secret shop purchase reply. It stores the new shop data, syncs gem and gold to the
 * server totals, adds each bought item to the inventory, and refreshes the secret shop popup if it
 * is open.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;
using LitJson2;

namespace rot.command.Network.receive {

	public class OnSecretShopBuyRespondCmd : Command
	{
        [Inject]
        public ISFSObject obj { get; set; }

        /// <summary>
        /// Bound by the name SecretShop; Execute checks it for null and for an active game object
        /// before refreshing it.
        /// </summary>
        [Inject("SecretShop")]
        public SecretShopPopup popup { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }

        public override void Execute()
        {
            long curGold = obj.GetLong("currentGold");
            int curGem = obj.GetInt("currentGem");
            ISFSArray receipt = obj.GetSFSArray("result");
            ShopData data = JsonMapper.ToObject<ShopData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("shopData")));
			Service.Get<ShopGeneralData> ().UpdateSecretShopData (data);
            // Both syncs send a delta of 0 with the absolute balances from the server, and gold is
            // cast from long to int.
            Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, curGem, Reasons.SHOP_SECRET,0));
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)curGold, Reasons.SHOP_SECRET,0));
			ClaimRewards(ProcessResult(receipt));
            if (popup != null && NGUITools.GetActive(popup.gameObject))
            {
                popup.UpdateData(false);
            }
        }

        /// <summary>
        /// Parses each element of result into an ItemInfo in order and logs the receipt; an empty
        /// array yields an empty array.
        /// </summary>
        private net.model.ItemInfo[] ProcessResult(ISFSArray result)
        {
            net.model.ItemInfo[] items = new net.model.ItemInfo[result.Count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new net.model.ItemInfo(result.GetSFSObject(i));
            }

            GameLog.Log("receipt:", items);
            return items;
        }

        /// <summary>
        /// Dispatches one add-to-inventory signal per item, in receipt order.
        /// </summary>
        private void ClaimRewards(net.model.ItemInfo[] rewards) {
			for (int i = 0; i < rewards.Length; i++) {
                addToInventorySignal.Dispatch(new rot.main.signals.AddItemToInventoryParameters(rewards[i]));
			}
		}
    }
}
