/*
 * Applies a periodic mining progress update from the server. It scans the offline-mode cave list
 * for the gold cave whose mine session id matches the packet. It writes the current gold and gem
 * into that mine and signals produced output. When the packet says completed, it also marks the
 * mine complete, resets its team and refreshes the mine view.
 */
using Assets.Scripts.main.datamanager.staticdatamanager.user;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.dataManager.offlineMode;
using rot.main.datamanager;
using rot.main.datamanager.staticdatamanager.user;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnMiningUpdateCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateMyMineViewSignal updateMyMineViewSignal { get; set; }

        [Inject]
        public MineProducedUpdateSignal mineProducedUpdateSignal { get; set; }

        public override void Execute()
        {
            string sessionId = obj.GetUtfString("sessionId");
            long startTimeInSecond = obj.GetLong("startTime");
            long durationInSecond = obj.GetLong("duration");
            int currentMiningGold = obj.GetInt("currentMiningGold");
            int currentMiningGem = obj.GetInt("currentMiningGem");
            bool completed = obj.GetBool("completed");
            DLog.Log("mining update: " + obj.ToJson());

            OfflineModeDataManager offlineDataManager = Service.Get<OfflineModeDataManager>();
            for (int i = 0; i < offlineDataManager.GetListCave().Count; i++)
            {
                var cave = offlineDataManager.GetCaveInfo(i);
                // Caves of other types are skipped, and the loop stops at the first matching
                // session, so an unknown session id changes nothing.
                if (cave is GoldCave)
                {
                    var goldCave = cave as GoldCave;
                    var mine = goldCave.GetMyMineData().data;
                    if (mine.sessionId == sessionId)
                    {
                        mine.setMiningGold(currentMiningGold);
                        mine.setMiningGem(currentMiningGem);
                        
                        mineProducedUpdateSignal.Dispatch();
                        if (completed)
                        {
                            // The status is set before the view signal, so the refreshed view
                            // shows the mine as complete.
                            goldCave.GetMyMineData().mineStatus = MineStatus.COMPLETE;
                            // A mine's teamId is a Purpose, so it names the team slot to reset
                            // directly.
                            ResetTeam(mine.teamId);
                            updateMyMineViewSignal.Dispatch();
                        }
                        break;
                    }
                }
            }
        }

        private void ResetTeam(Purpose purpose)
        {
            Service.Get<UserTeam>().GetTeamData(purpose).Reset();
        }
    }
}
