/*
 * Applies a successful newbie gift claim. The claimed gift id from the request cache is appended
 * to the claimed list, and the gift day advances by one. Gold, gem, raid tickets, scroll counts
 * and new heroes from the reply are then written into user data. Finally, listeners refresh and a
 * popup lists the configured gifts of the claimed entry.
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
    public class OnClaimNewbieGiftCommand : strange.extensions.command.impl.Command
    {
        [Inject] public ISFSObject obj { get; set; }
        [Inject] public CacheServerRequestData CacheServerRequestData { get; set; }
        [Inject] public UpdateNewbieGiftStatusSignal updateNewbieGiftStatusSignal { get; set; }

        public override void Execute ()
        {
			List<int> claimedGifts = new List<int>(Service.Get<UserData>().eventData.newbieGiftData.claimedGifts);
			claimedGifts.Add(CacheServerRequestData.claimNewbieGift);
			Service.Get<UserData>().eventData.newbieGiftData.claimedGifts = claimedGifts.ToArray();
			// The day counter advances once per successful claim, whichever gift id was claimed.
			Service.Get<UserData>().eventData.newbieGiftData.day++;

			long currentGold = obj.GetLong("currentGold");
			int currentGem = obj.GetInt("currentGem");
			int currentRaidTicket = obj.GetInt("currentRaidTicket");
			ScrollCollectItem[] scrolls = null;
			HeroCollectItem[] heroes = null;

            GameLog.NetworkPacketLog("claim newbie gift", obj);
            if (obj.GetSFSArray("scrolls") != null)
            {
                scrolls = LitJson2.JsonMapper.ToObject<ScrollCollectItem[]>(obj.GetSFSArray("scrolls").ToJson());
            }

			Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)currentGold, Reasons.CHECKIN_GIFT));
            Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, currentGem, Reasons.CHECKIN_GIFT));
            // Only a positive raid ticket count is stored; zero or a negative value leaves the
            // current count untouched.
            if (currentRaidTicket > 0)
            {
                Service.Get<UserData>().SetRaidTicket(currentRaidTicket);
            }
            if (scrolls != null)
            {
                for (int i = 0; i < scrolls.Length; i++)
                {
                    // Only scrolls already known locally are updated, and their quantity is set to
                    // the server's count.
                    CombineScrollCollectData collectData = Service.Get<UserCollectData>().GetCombineScrollCollectData(scrolls[i].collectId);
                    if (collectData != null)
                    {
                        Service.Get<UserCollectData>().SetScrollQuantity(collectData.collectID, scrolls[i].count);
                    }
                }
            }

            // Each hero in the reply is added with its collect id and config id; the inner null
            // check covers a mapping that produced no array.
            if (obj.GetSFSArray("heroes") != null)
            {
                heroes = LitJson2.JsonMapper.ToObject<HeroCollectItem[]>(obj.GetSFSArray("heroes").ToJson());
                if (heroes != null)
                {
                    for (int i = 0; i < heroes.Length; i++)
                    {
                        Service.Get<UserCollectData>().AddNewHero(heroes[i].collectId, heroes[i].configId);
                    }
                }
            }

            updateNewbieGiftStatusSignal.Dispatch();
			ShowPopupReceive();
        }

        private void ShowPopupReceive()
        {
            // The popup content comes from config for the claimed id, not from the reply, so it
            // shows what that entry defines.
            NewbieGift gift = Service.Get<ConfigManager>().GetEventConfig().GetNewbieGift(CacheServerRequestData.claimNewbieGift);
            List<GiftInfo> items = gift.GetGiftInfos();
			Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(items);
        }
    }
}
