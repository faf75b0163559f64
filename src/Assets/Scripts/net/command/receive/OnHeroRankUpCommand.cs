/*
 * Applies a successful hero rank-up. It syncs gold with the RANK_UP reason, sets the scroll
 * quantity and replaces the collected hero's config id. It then shows the rank-up result popup,
 * built from the rank-up popup's GetPreID and the new config id, with that popup's OnCompleted as
 * the completion callback. Afterwards the hero's dead state is refreshed in offline mode and
 * cleared from crusade data, and a main quest metric records the new grade.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.dataManager.offlineMode;
using rot.main.datamanager;
using rot.net;
using rot.net.model.receive;
using rot.utils;
using Sfs2X.Entities.Data;

namespace rot.command.Network.receive
{
    public class OnHeroRankUpCommand : strange.extensions.command.impl.Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            int collectHeroId = obj.GetInt("collectHeroId");
            int configHeroId = obj.GetInt("configHeroId");
            long currentGold = obj.GetLong("currentGold");
            int collectRankUpScrollId = obj.GetInt("collectRankUpScrollId");
            int currentRankUpScrollCount = obj.GetInt("currentRankUpScrollCount");
            // Resolved through its named binding; its GetPreID value and OnCompleted callback feed
            // the result popup below.
            HeroRankupPopup tmpPopup = injectionBinder.GetInstance<HeroRankupPopup>("HeroRankupPopup");

            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter (0, (int)currentGold, Reasons.RANK_UP));
            Service.Get<UserCollectData>().SetScrollQuantity(collectRankUpScrollId, currentRankUpScrollCount);
            Service.Get<UserCollectData>().ReplaceHero(collectHeroId, configHeroId);
            Service.Get<SignalManager>().showRankupResultPopupSignal.Dispatch(
                new RankupResultParameters(tmpPopup.GetPreID(), configHeroId, 
                    new EventDelegate(new EventDelegate.Callback(tmpPopup.OnCompleted)))
            );

            Service.Get<OfflineModeDataManager>().RefreshHeroDead(collectHeroId);
            Service.Get<CrusadeData>().removeDeadHero(collectHeroId);
            var heroStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(configHeroId);
            // Sends a count of 1 along with the grade read from the new config id's advance stats.
            AchievementTools.SendMainQuestMetric(MainQuestMetric.RankUpAHeroToSpecificStar, 1, heroStats.grade);
        }
    }
}
