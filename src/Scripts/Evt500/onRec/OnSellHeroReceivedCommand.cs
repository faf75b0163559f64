/*
 * Applies a successful hero sale. The sold ids come from the cached request, not the response. For
 * each hero, its sell price is read from config and the hero is removed; the summed price is then
 * sent with the server's gold total, and an open hero info popup is closed.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UtilsLib.Logic;
using UnityEngine;

public class OnSellHeroReceivedCommand : Command
{
    [Inject]
    public ISFSObject response { get; set; }

    [Inject]
    public CacheServerRequestData cacheServerRequestData { get; set; }

    [Inject]
    public OnReceiveResponseSignal onReceiveResponseSignal { get; set; }

    public override void Execute()
    {
        SoundManager.Get().PlaySfx(UISfx.SELL_SUCCESS, false, false);
        long currentGold = response.GetLong("currentGold");
        GameLog.Log("SellHero Success   , current gold: " + currentGold);

        int[] heroIds = cacheServerRequestData.GetSellHeroRequest();
        int receivedGold = 0;
        
        for (int i = 0; i < heroIds.Length; i++)
        {
            int collectedId = heroIds[i];
            HeroCollectData data = Service.Get<UserCollectData>().GetHeroCollectData(collectedId);
            // A missing hero ends the whole command: heroes already removed stay removed, and no
            // gold sync or popup close happens.
            if (data == null)
            {
                return;
            }
            
            var advanceStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(data.ID);
            
            // Only the last removal notifies, so listeners are told once for the whole batch.
            bool notify = (i == heroIds.Length - 1);
            Service.Get<UserCollectData>().RemoveHero(collectedId, notify);
            // For example, two heroes with sell prices 100 and 250 give a receivedGold of 350.
            receivedGold += advanceStats.sellprice;
        }
        if(heroIds.Length > 0)
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(receivedGold, (int)currentGold, Reasons.SELL_HERO,0));

        if (injectionBinder.GetBinding<HeroInfoPopup>("HeroInfoPopup") != null)
        {
            var herInfoPopup = injectionBinder.GetInstance<HeroInfoPopup>("HeroInfoPopup");
            if(herInfoPopup)
                herInfoPopup.BackPopup();
        }
    }
}
