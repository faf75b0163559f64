/*
 * Applies a guild shop purchase reply. The new shop data replaces the guild shop state in
 * ShopGeneralData, and each purchased item in result is sent to the inventory through
 * AddItemToInventorySignal. A purchase sound then plays, and the guild shop popup is refreshed if
 * it is present and active.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using Sfs2X.Entities.Data;
using rot.net;
using rot.net.model;

namespace rot.command.Network.receive
{
    public class OnGuildShopBuyResponseCmd : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

		[Inject("GuildShopPopup")]
		public GuildShopPopup popup { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }

	    public override void Execute ()
	    {
            ISFSArray result = obj.GetSFSArray("result");
            // The shop data is serialized to JSON and mapped by LitJson2 onto ShopData.
            ShopData newShopData = LitJson2.JsonMapper.ToObject<ShopData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("shopData")));

            ShopGeneralData shopGeneralData = Service.Get<ShopGeneralData>();
            shopGeneralData.UpdateGuildShopData(newShopData);

            ClaimRewards(ProcessResult(result));

            SoundManager.Get().PlaySfx(UISfx.CRUSADE_BUY_SUCCESS);
			// The named popup may be null or hidden; UpdateData(false) runs only when its game
			// object is active.
			if (popup != null && NGUITools.GetActive (popup.gameObject)) 
			{
				popup.UpdateData(false);
			}
        }

        /// <summary>
        /// Builds one ItemInfo per result entry, in order; an empty array gives an empty receipt
        /// and no inventory signals.
        /// </summary>
        private ItemInfo[] ProcessResult(ISFSArray result)
        {
            ItemInfo[] gifts = new ItemInfo[result.Count];
            for (int i = 0; i < gifts.Length; i++)
            {
                gifts[i] = new ItemInfo(result.GetSFSObject(i));
            }

            GameLog.Log("receipt:", gifts);

            return gifts;
        }

        private void ClaimRewards(ItemInfo[] rewards)
        {
            for (int i = 0; i < rewards.Length; ++i)
            {
                addToInventorySignal.Dispatch(new AddItemToInventoryParameters(rewards[i]));
            }
        }
    }
}
