/*
 * Handles the server's reply with tutorial preparation data. It hides the input blocker, logs the
 * packet and, when the last prepared step equals the configured tutorial step id, marks that
 * step's shop product as a used free trial in local data. The reward strings in resultData are
 * parsed twice with Utils.GetRewardFromString. Tutorial parses them first and writes them into
 * collections and currencies. GetGiftInfos then parses them again and turns them into GiftInfo
 * entries. The cached step reward request decides where those gifts go: to the story line reward
 * manager, or to a gift popup during the tutorial.
 */
namespace rot.command.Network.receive
{
    using drataTo.Utils.Core;
    using Sfs2X.Entities.Data;
    using System.Collections.Generic;
    using rot.main.datamanager;
    using rot.main.story;
    using rot.config;

    public class OnTutorialPrepareDataCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            // The blocker is hidden first, so input comes back even if a later step throws.
            Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
            string[] result = obj.GetUtfStringArray("resultData");

            int[] preparedSteps = obj.GetIntArray("preparedSteps");

            var constantConfig = Service.Get<ConfigManager>().GetConstantConfig();

            GameLog.NetworkPacketLog(CmdId.TUTORIAL_PREPARE_DATA.ToString(), obj);

            // Only the last entry of preparedSteps is checked, so the server must send at least
            // one step; an empty array throws here before any reward is applied.
            int lastIndex = preparedSteps[preparedSteps.Length - 1];
            var hasCompleteTutorial = lastIndex == constantConfig.GetTutorialStepId();
            if (hasCompleteTutorial)
            {
                var productId = constantConfig.GetTutorialShopProductId();
                // This runs before the rewards, so the trial is marked used even when resultData
                // holds nothing.
                FakeDataShop(productId);
            }
            // Local state is updated before the gift list is built, so GetGiftInfos reads
            // collection data that already includes this reply.
            Tutorial(result);
            List<GiftInfo> rewards = GetGiftInfos(result);
            var stepRewardRequest = Service.Get<CacheServerRequestData>().stepRewardRequest;

            // Any other step type updates data but shows and stores no reward list.
            switch (stepRewardRequest.type)
            {
                case StepType.STORY:
                    Service.Get<StoryLineRewardManager>().SetStoryLineReward(rewards);
                    break;
                case StepType.TUTORIAL:
                    if (stepRewardRequest.isShowImmediately)
                    {
                        // The popup needs a follow-up delegate, but nothing has to happen after it
                        // closes, so this one is empty.
                        var callback = new EventDelegate(() =>
                            {
                            });
                        Service.Get<SignalManager>().showReceiveGiftPopupWithFollowedSignal.Dispatch(rewards, callback, UISfx.EVENT_CLAIM_REWARD);
                    }
                    break;
            }
        }

        /// <summary>
        /// Each hero and each equipment entry becomes a gift of quantity 1. Coupons keep their own
        /// quantity. Gold, clover and gem appear only when their total is above zero, so a reply
        /// with no currency adds no zero-amount entries.
        /// </summary>
        private List<GiftInfo> GetGiftInfos(string[] result)
        {
            List<GiftInfo> gifts = new List<GiftInfo>();
            List<HeroCollectData> heroList = new List<HeroCollectData>();
            List<EquipmentCollectData> equipmentList = new List<EquipmentCollectData>();
            List<CombineScrollCollectData> scrollList = new List<CombineScrollCollectData>();
            List<RandomCouponGift> gifCoupons = new List<RandomCouponGift>();
            int gold = 0;
            int clover = 0;
            int diamond = 0;

            // The ref order is gold, diamond, clover, which differs from how the locals are
            // declared; keep it matched to the parameter order of the utility.
            Utils.GetRewardFromString(result, ref heroList, ref equipmentList, ref scrollList, ref gifCoupons, ref gold, ref diamond, ref clover);

            for (int i = 0; i < heroList.Count; i++)
            {
                GiftInfo info = new GiftInfo(GiftType.HERO, 1, heroList[i].ID.ToString());
                gifts.Add(info);
            }

            for (int i = 0; i < equipmentList.Count; i++)
            {
                // The equipment gift id is the config id written out as JSON text, not the collect
                // id.
                GiftInfo info = new GiftInfo(GiftType.ITEM, 1, LitJson2.JsonMapper.ToJson(equipmentList[i].GetEquipmentData().GetConfigId()));
                gifts.Add(info);
            }

            for (int i = 0; i < scrollList.Count; i++)
            {
                CombineScrollCollectData data = Service.Get<UserCollectData>().GetCombineScrollCollectData(scrollList[i].collectID);
                // The amount is the parsed quantity minus what the collection holds for that
                // collect id at this point; for example, parsed 5 with 3 held gives a gift of 2.
                GiftInfo info = new GiftInfo(GiftType.SCROLL, scrollList[i].quantity - data.quantity, scrollList[i].ID.ToString());
                gifts.Add(info);
            }

            for (int i = 0; i < gifCoupons.Count; i++)
            {
                GiftInfo info = new GiftInfo(GiftType.RANDOM_COUPON, gifCoupons[i].quantity, gifCoupons[i].configId.ToString());
                gifts.Add(info);
            }

            if (gold > 0)
            {
                GiftInfo info = new GiftInfo(GiftType.GOLD, gold, string.Empty);
                gifts.Add(info);
            }

            if (clover > 0)
            {
                GiftInfo info = new GiftInfo(GiftType.CLOVER, clover, string.Empty);
                gifts.Add(info);
            }

            if (diamond > 0)
            {
                GiftInfo info = new GiftInfo(GiftType.GEM, diamond, string.Empty);
                gifts.Add(info);
            }

            return gifts;
        }

        /// <summary>
        /// Marks the given product as used in the local shop trial data, without a server round
        /// trip. The reset time from the free-trial config is multiplied by 60 before it is passed
        /// with the current time in seconds; for example, 30 becomes 1800. Every trial entry whose
        /// itemId matches consumes one use.
        /// </summary>
        private void FakeDataShop(int productId)
        {
            ShopConfig shopConfig = Service.Get<ConfigManager>().GetShopConfig();
            ShopData shopDataTemp = Service.Get<UserData>().shopData;
            ShopChestSecondItemProductInfo chest = Service.Get<ConfigManager>().GetShopChestSecondConfig().GetProductById(productId);
            var resetTime = shopConfig.GetShopFreeTrialInfo(chest.freeTrial).resetTime * 60;

            for (int i = 0; i < shopDataTemp.trialItemDatas.Length; i++)
            {
                var trialData = shopDataTemp.trialItemDatas[i];
                if (trialData.itemId == productId)
                {
                    trialData.Consume(1, resetTime, RotTime.GetCurrentTimeInSeconds());
                }
            }
        }

        /// <summary>
        /// Applies parsed rewards to user data. Each hero, equipment and scroll is also recorded in
        /// the tutorial data under the stepId of the cached request, so the stuff can be traced
        /// back to the step that granted it.
        /// </summary>
        private void Tutorial(string[] result)
        {
            List<HeroCollectData> heroList = new List<HeroCollectData>();
            List<EquipmentCollectData> equipmentList = new List<EquipmentCollectData>();
            List<CombineScrollCollectData> scrollList = new List<CombineScrollCollectData>();
            List<RandomCouponGift> giftCoupons = new List<RandomCouponGift>();
            int gold = 0;
            int diamond = 0;
            int clover = 0;

            var resquest = Service.Get<CacheServerRequestData>().stepRewardRequest;

            Utils.GetRewardFromString(result, ref heroList, ref equipmentList, ref scrollList, ref giftCoupons, ref gold, ref diamond, ref clover);

            for (int i = 0; i < heroList.Count; i++)
            {
                HeroCollectData heroData = heroList[i];
                // The hero is added first, so the enchant and level setters that follow have a
                // collect id to update.
                Service.Get<UserCollectData>().AddNewHero(heroData.collectID, heroData.ID, ReceiveCollectDataReason.STORY, true);
                Service.Get<UserCollectData>().SetHeroEnchantLv(heroData.collectID, heroData.enchantLv, 0);
                Service.Get<UserCollectData>().SetHeroLv(heroData.collectID, heroData.lv, 0, true);
                Service.Get<UserData>().tutorialData.AddTutorialRecieved(new rot.net.model.TutorialReceivedStuff(rot.net.model.PreparationDataType.Hero, heroData.collectID, resquest.stepId));
            }

            for (int i = 0; i < equipmentList.Count; i++)
            {
                EquipmentCollectData equipData = equipmentList[i];
                Service.Get<UserCollectData>().AddNewEquipment(equipData.GetEquipmentData().GetConfigId(), equipData.collectID, ReceiveCollectDataReason.STORY, true);
                Service.Get<UserData>().tutorialData.AddTutorialRecieved(new rot.net.model.TutorialReceivedStuff(rot.net.model.PreparationDataType.Equipment, equipData.collectID, resquest.stepId));
            }

            for (int i = 0; i < scrollList.Count; i++)
            {
                CombineScrollCollectData scorllData = scrollList[i];
                CombineScrollCollectData scrollBeforeAddRmainData = Service.Get<UserCollectData>().GetCombineScrollCollectData(scorllData.collectID);
                // The scroll quantity is set to the parsed value, not added to it.
                Service.Get<UserCollectData>().SetScrollQuantity(scorllData.collectID, scorllData.quantity, true);
                Service.Get<UserData>().tutorialData.AddTutorialRecieved(new rot.net.model.TutorialReceivedStuff(rot.net.model.PreparationDataType.Scroll, scorllData.collectID, resquest.stepId));
            }

            if (gold > 0)
            {
                // The sync gets both the delta and the new total; for example, 100 held plus a
                // reward of 50 dispatches 50 and 150.
                var gParam = new UserSyncGoldParameter(gold, Service.Get<UserData>().gold + gold, Reasons.TUTORIAL_PREPARE_DATA, 0);
                Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(gParam);
            }

            if (clover > 0)
            {
                // Clover is added directly to user data, with no sync signal.
                Service.Get<UserData>().AddClover(clover);
            }

            if (diamond > 0)
            {
                // Gems follow the same delta-plus-total pattern as gold.
                var dParam = new UserSyncGemParameter(diamond, Service.Get<UserData>().gem + diamond, Reasons.TUTORIAL_PREPARE_DATA, 0);
                Service.Get<SignalManager>().userSyncGemSignal.Dispatch(dParam);
            }
        }
    }
}
