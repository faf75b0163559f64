/*
 * Handles the server's reply to exchanging release-new-hero materials. Execute reads several
 * values from the injected ISFSObject: the updated material list, gold, clover count and reward
 * items, and logs them. It then passes the materials and rewards to AddRewardToInventory. That
 * helper updates each material's quantity in UserCollectData, sends one add-to-inventory signal
 * per reward and builds a GiftInfo list that goes out through onExchangeMaterialSuccessSignal.
 * Last, the goddess exchange counter in the shared UserData analytics is incremented and sent to
 * the analytics wrapper.
 */
using drataTo.Utils.Core;
using rot.main.releaseNewHero;
using rot.net;
using Sfs2X.Entities.Data;

namespace rot.command.Network.receive
{
	public class OnExchangeReleaseNewHeroesRewardsCommand: strange.extensions.command.impl.Command 
	{
		
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnExchangeMaterialSuccessSignal onExchangeMaterialSuccessSignal { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

		public override void Execute ()
		{
            GameLog.NetworkPacketLog("[raw] exchange release new heroes rewards", obj);

            ISFSArray currentMaterialsData = obj.GetSFSArray("currentMaterials");
            MaterialCollectItem[] currentMaterials = new MaterialCollectItem[currentMaterialsData.Count];
            for (int i = 0; i < currentMaterials.Length; i++)
            {
                // Each material entry is serialized to JSON and mapped by LitJson2 onto
                // MaterialCollectItem, so that type's field names are matched against the packet's
                // keys.
                currentMaterials[i] = LitJson2.JsonMapper.ToObject<MaterialCollectItem>(ISFSObjectSerializer.ToJson(currentMaterialsData.GetSFSObject(i)));
            }

            long currentGold = obj.GetLong("currentGold");
            int currentClover = obj.GetInt("currentClover");

            ISFSArray rewardsData = obj.GetSFSArray("rewards");
            net.model.ItemInfo[] rewards = new net.model.ItemInfo[rewardsData.Count];
            for (int i = 0; i < rewards.Length; i++)
            {
                // Reward items are built by the ItemInfo constructor straight from each SFS
                // object, not through the JSON mapping used for materials.
                rewards[i] = new net.model.ItemInfo(rewardsData.GetSFSObject(i));
            }

            GameLog.Log("current materials", currentMaterials);
            GameLog.Log("current gold " + currentGold);
            GameLog.Log("current clover " + currentClover);
            GameLog.Log("rewards", rewards);

            // Runs before the analytics step, so the counter only moves once the rewards have been
            // applied.
            AddRewardToInventory(currentMaterials, rewards);

            UserData ud = Service.Get<UserData>();
            rot.net.AnalyticsData ad = ud.analyticsData;
            // The counter is incremented before it is tracked, so a count starting at 0 reports 1
            // for the first exchange.
            ad.goddess.exchangeCount++;
            aw.trackGoddess(ad.goddess.exchangeCount);
        }

        private void AddRewardToInventory(MaterialCollectItem[] materialCollectItems, net.model.ItemInfo[] itemInfos)
        {
            for (int i = 0; i < materialCollectItems.Length; i++)
            {
                ReleaseNewHeroMaterialCollectData materialData = materialCollectItems[i].ToCollectData();
                Service.Get<UserCollectData>().UpdateReleaseHeroMaterialQuantity(materialData);
            }
            // Gifts keep the order of the rewards array, one GiftInfo per reward; with no rewards
            // the success signal gets an empty list.
            System.Collections.Generic.List<GiftInfo> giftInfos = new System.Collections.Generic.List<GiftInfo>();
            for (int i = 0; i < itemInfos.Length; i++)
            {
                giftInfos.Add(Utils.ConvertItemToGift(itemInfos[i]));
                Service.Get<rot.main.datamanager.SignalManager>().addItemToInventorySignal.Dispatch(new rot.main.signals.AddItemToInventoryParameters(itemInfos[i]));
            }
            // Sent after every material and item update, so listeners see the inventory already
            // changed.
            onExchangeMaterialSuccessSignal.Dispatch(giftInfos);
        }
	}
}
