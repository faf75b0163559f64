/*
 * Claims a finished mine's output. The mine id comes from the cached claim request, not from the
 * packet. That id selects the gold cave to remove and the mining team to reset. After that, the
 * claim popup shows the gold and gem won with their new totals, the mine view is refreshed and the
 * mined gold is sent as a quest metric.
 */
using Assets.Scripts.main.datamanager.staticdatamanager.user;
using Assets.Scripts.net.model.userdata;
using Assets.Scripts.UIViews.animation.lib;
using Assets.Scripts.UIViews.mining;
using drataTo.Utils.Core;
using rot.config;
using rot.dataManager.offlineMode;
using rot.main.config;
using rot.main.datamanager.staticdatamanager.user;
using rot.main.datamanager.userdata;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnMiningClaimRewardCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public ShowMiningClaimRewardPopupSignal showMiningClaimRewardPopupSignal { get; set; }

        [Inject]
        public UpdateMyMineViewSignal updateMyMineViewSignal { get; set; }

        public override void Execute()
        {
            int miningGold = obj.GetInt("miningGold");
            int miningGem = obj.GetInt("miningGem");
            long currentGold = obj.GetLong("currentGold");
            int currentGem = obj.GetInt("currentGem");

            OfflineModeDataManager offlineModeDataManager = Service.Get<OfflineModeDataManager>();
            int mineId = Service.Get<CacheServerRequestData>().GetMiningClaimRewardRequest();
            GoldCave goldCave = offlineModeDataManager.GetGoldCaveWithMineId(mineId);
            Service.Get<OfflineModeDataManager>().RemoveCave(goldCave);

            // Mine ids 0 to 3 map to MINING_1 to MINING_4, so id 2 resets the MINING_3 team; any
            // other id throws IndexOutOfRangeException.
            Purpose[] purposes = new Purpose[] { Purpose.MINING_1, Purpose.MINING_2, Purpose.MINING_3, Purpose.MINING_4 };
            Service.Get<UserTeam>().GetTeamData(purposes[mineId]).Reset();

            // currentGold is narrowed from long to int for the gold parameter.
            showMiningClaimRewardPopupSignal.Dispatch(new UserSyncGoldParameter(miningGold, (int)currentGold, Reasons.MINING_CLAIM_REWARD),
                new UserSyncGemParameter(miningGem, currentGem, Reasons.MINING_CLAIM_REWARD));

            updateMyMineViewSignal.Dispatch();

            AchievementTools.SendMainQuestMetric(MainQuestMetric.EarnGoldFromMining, miningGold);
        }
    }
}
