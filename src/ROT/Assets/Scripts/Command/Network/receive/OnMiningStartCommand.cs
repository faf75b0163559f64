/*
 * Registers a newly started mine once the server returns its session id. It hides the team
 * formation popup and rebuilds the mine from the cached start request (team, duration config and
 * mine id) plus the server session id. It wraps the mine as a GoldCave in the offline-mode list.
 * It then fires the mining-start tutorial step, shows the progress popup, sends two quest metrics
 * and tracks the duration.
 */
using Assets.Scripts.main.datamanager.staticdatamanager.user;
using LitJson2;
using drataTo.Utils.Core;
using rot.config;
using rot.main.config;
using rot.main.datamanager;
using rot.main.logger;
using rot.main.logger.definitions;
using rot.net;
using rot.net.analytics;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using rot.net.model.send;
using rot.utils;
using rot.debug;
using rot.dataManager.offlineMode;

namespace rot.command.Network.receive
{
    public class OnMiningStartCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public UpdateMyMineViewSignal updateMyMineViewSignal { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }


        public override void Execute()
        {
            string session_id = obj.GetUtfString("sessionId");
            GameLog.NetworkPacketLog("mining start", obj);
            Service.Get<SignalManager>().hideCaveTeamFormationPopupSignal.Dispatch();
            SendMiningStart request = cacheServerRequestData.GetMiningStartRequest();

            Mine mineData = new Mine();
            mineData.sessionId = session_id;
            mineData.setTeamId(request.GetSelectedTeamID());
            mineData.setProgress(Mine.Progress.Ongoing);
            mineData.setState(Mine.State.Unlocked);
            mineData.setDurationConfigId(request.GetDurationConfigID());
            // The start time comes from the device's UTC clock scaled by 1000; this packet
            // supplies no start time.
            mineData.setStartMiningTime(Utils.GetCurrentTimeUTC() * 1000);
            mineData.id = request.GetSelectedMineID();
            
            GoldCave goldCave = new GoldCave(new MyMineData(mineData));
            Service.Get<OfflineModeDataManager>().AddGoldCave(goldCave);

            Service.Get<TutorialManager>().Dispatch(TutorialKey.ON_MINING_START);

            Service.Get<SignalManager>().showMyMineProgressPopupSignal.Dispatch();

            AchievementTools.SendMainQuestMetric(MainQuestMetric.StartMining, 1);
            AchievementTools.SendMainQuestMetric(MainQuestMetric.DoingMiningWithASpecificDuration, 1, request.GetDurationConfigID());

            track(request.GetDurationConfigID());
        }

        void track(int durationConfigId)
        {
            // Any exception from the config lookup or from analytics is caught and logged, so a
            // missing productivity entry for the id only skips tracking.
            try
            {
                double duration = Service.Get<ConfigManager>().GetMiningConfig().GetProductivityInfo(durationConfigId).duration;
                // The cast truncates the double duration toward zero, so 3600.9 becomes 3600.
                aw.trackMiningUse((int)duration);//mining use
                aw.trackMiningStart((int)duration);
            }
            catch(System.Exception e)
            {
                GameLog.Log(e.Message + e.StackTrace);    
            }
        }
    }
}
