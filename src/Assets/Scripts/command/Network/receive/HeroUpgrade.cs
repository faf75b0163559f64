/*
 * Applies a confirmed hero upgrade: the server reply gives the new level and experience, while the
 * consumed material heroes come from the cached request. The popup is told first, gold is synced,
 * the materials are removed and the new level is set, then quest metrics are sent for each level
 * gained. The hero's previous enchant level must be read before SetHeroEnchantLv overwrites it,
 * because the metric loop starts from it.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.net;
using rot.utils;
using strange.extensions.command.impl;
using UnityEngine;

public class OnHeroUpgradeCommand : Command
{
	[Inject]
	public Sfs2X.Entities.Data.ISFSObject receive { get; set; }

    [Inject("HeroUpgradePopup")]
    public HeroUpgradePopup popup { get; set; }

    [Inject]
    public CacheServerRequestData cacheServerRequestData { get; set; }

	public override void Execute()
	{
		int collectedHeroId		 	= receive.GetInt("collectedHeroId");
		int heroUpgradeExp			= receive.GetInt("heroUpgradeExp");
		int heroUpgradeLevel		= receive.GetInt("heroUpgradeLevel");
        // Captured before the new level is stored below; it is the starting point of the metric
        // loop at the end.
        int oldLv = Service.Get<UserCollectData>().GetHeroCollectData(collectedHeroId).GetHeroData().enchantLv;
        long currentGold =  receive.GetLong("currentGold");
		float mulId					= receive.GetInt("mulId");

        SendHeroUpgradeObject request = cacheServerRequestData.GetHeroUpgradeRequest();
        SendTracking();
        popup.UpgradeHeroSuccess(heroUpgradeLevel, heroUpgradeExp, request.materials.Length);
        HeroCollectData heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(collectedHeroId);
		HeroAdvanceStats hereAdvanceStat = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroCollectData.ID);
		// Gold spent is the per-material enchant cost for the hero's grade times the material
		// count; for example 100 per material with 3 materials gives 300, sent alongside the
		// server's new total.
		int amount = Service.Get<ConfigManager>().GetHeroEnchantManager().GetEnchantGoldPerOne(hereAdvanceStat.grade)*request.materials.Length;
		UserSyncGoldParameter parameter = new UserSyncGoldParameter(amount, (int)currentGold, Reasons.UPGRADE_HERO);
		Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(parameter);
		for (int i = 0; i < request.materials.Length; ++i)
		{
			Service.Get<UserCollectData>().RemoveHero(request.materials[i], true);
		}
		Service.Get<UserCollectData>().SetHeroEnchantLv(collectedHeroId, heroUpgradeLevel, heroUpgradeExp);

        //send quest metric after upgrade a hero :
        
        AchievementTools.SendMainQuestMetric(MainQuestMetric.EnhanceAHeroOfSpecificStarsToAnyUpgradeLevel,1,hereAdvanceStat.grade);
        DLog.Log("____ upgrade a hero of "+hereAdvanceStat.grade + " stars enhance from "+oldLv+" to "+heroUpgradeLevel);
        if (oldLv != heroUpgradeLevel) {
            // One metric per level gained, including the final level: going from 2 to 5 sends
            // levels 3, 4 and 5, while an unchanged level sends none.
            for (int i = oldLv + 1; i <= heroUpgradeLevel; ++i) {
                AchievementTools.SendMainQuestMetric(MainQuestMetric.UpgradeAHeroOfspecificStarsToSpecificUpgradeLevel, 1, hereAdvanceStat.grade, i);
            }
        }
	}
	
    void SendTracking()
    {
        Service.Get<SignalManager>().sendTrackSignal.Dispatch(new rot.net.analytics.TrackUpgrade(Service.Get<UserData>().GetLevel()));
    }
}



public class OnHeroUpgradeStatusCommand : Command
{
	[Inject]
	public RecNotifyApiStatus status { get; set; }

	public override void Execute()
	{
		Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE));
	}
}
