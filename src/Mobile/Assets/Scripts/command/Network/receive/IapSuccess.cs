/*
 * Completes an in-app purchase once the server reports success. The reply carries the new gem
 * total, purchase results, VIP, shop, event and second VIP data, plus promotion rewards; these are
 * parsed, logged and written into the user data. The cached purchase request supplies the SKU and
 * the purchase source. The source picks the follow-up: old gem purchases show results and reopen
 * the gem shop, while special treasure and event packages fire their success signal. A shared
 * callback, built before the branch, reports validation success and offers the VIP promotion gift
 * popup.
 */
using UnityEngine;
using core.drataTo.GameData;
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.datamanager;
using core.drataTo.Network;
using System;
using rot.main.signals;
using rot.net;
using Assets.Scripts.net.model.userdata;
using rot.config;
using rot.main.giftbox;
using rot.net.analytics;
using Sfs2X.Entities.Data;
using LitJson2;

namespace rot.command.Network.receive
{
    public class OnIapSuccessCommand : Command {

        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public ShowCollectGiftPopupSignal showGiftSignal { get; set; }

        [Inject]
        public OnBuySpecialTreasurePackSuccessSignal onBuySpecialTreasurePackSuccessSignal { get; set; }

        [Inject]
        public OnBuyEventPackageItemSuccessSignal onBuyEventPackageItemSuccessSignal { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public IPaymentService paymentService { get; set; }

        [Inject]
        public rot.main.shopsignals.OnIAPValidationSuccessSignal validationSuccessSignal { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            // Marks the pending purchase wait as answered first, before any of the parsing below.
            Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.BUY_IAP);
            GameLog.NetworkPacketLog("[raw] iap success", obj);
            rot.net.model.send.SendIapSuccess sendIapSuccess = cacheServerRequestData.sendIapSuccessRequest;
            int currentGem = obj.GetInt("currentGem");
            ISFSArray result = obj.GetSFSArray("result");
            VipData vipData = new VipData(obj.GetSFSObject("vipData"));
            // These sub-objects go through JSON so LitJson can map them onto the model classes by
            // field name.
            PremiumShopData premiumShopData = JsonMapper.ToObject<PremiumShopData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("premiumShopData")));
            rot.net.EventData eventData = JsonMapper.ToObject<rot.net.EventData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("eventData")));
            string receiptId = obj.GetUtfString("receiptId");
            string receiptDeveloperPayload = obj.GetUtfString("receiptDeveloperPayload");
            SecondVipData _secondVipData = JsonMapper.ToObject<SecondVipData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("secondVipData")));
            ISFSArray promotionRewardsParams = obj.GetSFSArray("secondVipPromotionRewards");
            SecondVipPromotionRewardsByLevel[] rewards = new SecondVipPromotionRewardsByLevel[promotionRewardsParams.Count];
            // One rewards entry per array element, e.g. three elements in
            // "secondVipPromotionRewards" give three level entries.
            for (int i = 0; i < promotionRewardsParams.Count; i++)
            {
                rewards[i] = JsonMapper.ToObject<SecondVipPromotionRewardsByLevel>(ISFSObjectSerializer.ToJson(promotionRewardsParams.GetSFSObject(i)));
            }
            GameLog.Log("iap success result", result);
            GameLog.Log("iap success vip data", vipData);
            GameLog.Log("premium shop data", premiumShopData);
            GameLog.Log("event data", eventData);
            GameLog.Log("second vip data", _secondVipData);
            GameLog.Log("promotion rewards", rewards);
            SendTrackIap(sendIapSuccess);
            // The change amount is 0; only the server's new total is applied.
            Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, currentGem, Reasons.SPECIAL_TREASURE_PACK));
            Service.Get<UserData>().vipExp = vipData.vipLevel;
            Service.Get<UserData>().vipPoint = vipData.vipPoint;
            Service.Get<UserData>().vipPrivileges = VipTools.GetVipPrivileges(vipData.vipLevel);
            Service.Get<UserData>().eventData = eventData;
            Service.Get<UserData>().shopData.premiumShopData = premiumShopData;
            // Runs after the user VIP fields above are set. It stores the second VIP data, adds
            // VIP experience and queues the promotion rewards that the callback later checks for.
            UpdateVipData(_secondVipData, rewards);
            EventDelegate sendPendingTransactionsCallback = GetSendPendingTransactionsCallback();
            // Only these three sources are handled; any other source skips the follow-up,
            // including the pending callback.
            switch (sendIapSuccess.IapActionSource)
            {
                case rot.net.model.send.IapActionSource.Old_BuyGem:
                    // The pending callback is passed into the VIP callback given to the results
                    // display, rather than being run here.
                    EventDelegate showResultCallback = Utils.GetVipCallback(Service.Get<UserData>().vipExp, vipData.vipLevel, sendPendingTransactionsCallback);
                    Utils.DisplayIAPResults(Utils.GetResults(result), showResultCallback);
                    Service.Get<SignalManager>().showGemShopPopupSignal.Dispatch(new EventDelegate());
                    aw.trackInstantPack(sendIapSuccess.Sku);
                    break;

                case rot.net.model.send.IapActionSource.Special_Treasure:
                    onBuySpecialTreasurePackSuccessSignal.Dispatch();
                    aw.trackSpecialPackage(sendIapSuccess.Sku);
                    // The other two sources run the pending callback at once.
                    if (sendPendingTransactionsCallback != null)
                    {
                        sendPendingTransactionsCallback.Execute();
                    }
                    break;

                case rot.net.model.send.IapActionSource.Event_Package:
                    onBuyEventPackageItemSuccessSignal.Dispatch();
                    track(sendIapSuccess.Sku);
                    if (sendPendingTransactionsCallback != null)
                    {
                        sendPendingTransactionsCallback.Execute();
                    }
                    break;
            }
        }

        /// <summary>
        /// Sends a purchase tracking event with the configured real-money price; a SKU missing from
        /// the premium shop config is only logged and not tracked.
        /// </summary>
        private void SendTrackIap(rot.net.model.send.SendIapSuccess sendIapSuccess)
        {
            PremiumShopConfig config = Service.Get<ConfigManager>().GetPremiumShopConfig();
            PremiumProductInfo info = config.GetPremiumProductInfoBySku(sendIapSuccess.Sku);
            DLog.Log("track iap sku: " + sendIapSuccess.Sku + " config is null:" + (info == null));
            if (info != null)
            {
                Service.Get<SignalManager>().sendTrackIapWithAppsflyerSignal.Dispatch(new TrackIapWithAppsflyerParameter(sendIapSuccess.Sku, info.realMoney));
            }
        }

        private void UpdateVipData(SecondVipData data, SecondVipPromotionRewardsByLevel[] rewards)
        {
            Service.Get<UserData>().secondVipData = data;
            Service.Get<UserData>().AddVipExp();
            Service.Get<SecondVipDataManager>().AddRewards(rewards);
        }

        /// <summary>
        /// Event package tracking looks up the buy count for the SKU; any exception is logged so
        /// the purchase flow continues.
        /// </summary>
        void track(string sku)
        {
            try
            {
                //Could crash if item not in config.
                int packBuyCount = Utils.GetEventPackageBuyCount(sku);
                aw.trackEventPack(sku, packBuyCount);
            }
            catch (Exception ex)
            {
                GameLog.LogError(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// In IAP test mode the callback only offers the VIP promotion popup when rewards are
        /// pending. Otherwise it first dispatches validation success with the cached request's
        /// developer payload, then does the same check.
        /// </summary>
        EventDelegate GetSendPendingTransactionsCallback()
        {
            if (Service.Get<ConfigManager>().GetConstantConfig().enableIAPTestMode)
            {
                return new EventDelegate(() =>
                {
                    if (Service.Get<SecondVipDataManager>().HasRewards())
                    {
                        Service.Get<SignalManager>().showVipPromotionGiftPopupSignal.Dispatch(new ShowPopupNotifyParameter());
                    }
                });
            }
            EventDelegate callback = new EventDelegate(() =>
            {

                // The payload is read from the cached request when the callback runs, not when it
                // is built.
                validationSuccessSignal.Dispatch(new RecPurchaseValidationResult(cacheServerRequestData.sendIapSuccessRequest.DeveloperPayload));
                if (Service.Get<SecondVipDataManager>().HasRewards())
                {
                    Service.Get<SignalManager>().showVipPromotionGiftPopupSignal.Dispatch(new ShowPopupNotifyParameter());
                }
            });
            return callback;
        }
    }
}
