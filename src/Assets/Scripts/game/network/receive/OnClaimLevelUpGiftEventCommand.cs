/*
 * Applies a successful level-up gift claim. The claimed gift id from the request cache is appended
 * to the user's claimed list, gold and gem are synced from the server's current values, and the
 * optional scenario key and scroll counts are stored when present. Listeners then refresh, a popup
 * shows the configured gifts for that level, and the claim is tracked.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals.gameEvent;
using rot.net;
using Sfs2X.Entities.Data;
using rot.main.view;

namespace rot.command.Network.receive
{
    public class OnClaimLevelUpGiftEventCommand : strange.extensions.command.impl.Command
    {
        [Inject] public ISFSObject obj { get; set; }
        [Inject] public CacheServerRequestData CacheServerRequestData { get; set; }
        [Inject] public UpdateLevelUpGiftStatusSignal updateLevelUpGiftStatusSignal { get; set; }
        [Inject] public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            // The stored field is an array, so it is rebuilt through a list; no duplicate check is
            // made, so a repeated id would be appended again.
            List<int> claimedGifts = new List<int>(Service.Get<UserData>().eventData.levelUpGiftData.claimedGifts);
            claimedGifts.Add(CacheServerRequestData.claimLevelUpGift);
            Service.Get<UserData>().eventData.levelUpGiftData.claimedGifts = claimedGifts.ToArray();

            long currentGold = obj.GetLong("currentGold");
            int currentGem = obj.GetInt("currentGem");
            KeyData makKeyData = null;
            ISFSArray scrollsData = obj.GetSFSArray("scrolls");
            int[] randomCoupons = obj.GetIntArray("randomCoupons");
            ScrollCollectItem[] scrolls = null;

            GameLog.NetworkPacketLog("claim level up", obj);
            // currentScenarioKey and scrolls are parsed only when the reply contains them;
            // otherwise they stay null and the later steps skip them.
            if (obj.GetSFSObject("currentScenarioKey") != null)
            {
                makKeyData = LitJson2.JsonMapper.ToObject<KeyData>(obj.GetSFSObject("currentScenarioKey").ToJson());
            }
            if (scrollsData != null)
            {
                scrolls = LitJson2.JsonMapper.ToObject<ScrollCollectItem[]>(scrollsData.ToJson());
            }
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.CHECKIN_GIFT));
            Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, currentGem, Reasons.CHECKIN_GIFT));

            if (makKeyData != null)
            {
                Service.Get<UserData>().SetDungeonKey(makKeyData);
            }
            if (scrolls != null)
            {
                for (int i = 0; i < scrolls.Length; i++)
                {
                    // Scrolls whose collect id has no matching local record are skipped. For a
                    // match, the quantity is set to the server's count, so a count of 7 sets the
                    // quantity to 7 rather than adding 7.
                    CombineScrollCollectData collectData = Service.Get<UserCollectData>().GetCombineScrollCollectData(scrolls[i].collectId);
                    if (collectData != null)
                    {
                        Service.Get<UserCollectData>().SetScrollQuantity(collectData.collectID, scrolls[i].count);
                    }
                }
            }

            updateLevelUpGiftStatusSignal.Dispatch();
            ShowPopupReceive();
            aw.trackLevelReward(CacheServerRequestData.claimLevelUpGift);
        }

        private void ShowPopupReceive()
        {
            var config = Service.Get<ConfigManager>().GetEventConfig();
            var levelUpGift = config.GetLevelUpGift(CacheServerRequestData.claimLevelUpGift);

            List<GiftInfo> items = levelUpGift.GetGiftInfos();
            Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(items);
        }
    }
}
