/*
 * Starts a gold-cave plunder battle once the server accepts it. It seeds the shared random
 * generator, stores the remaining mine-attack keys and resets the search count to zero. It then
 * caches the battle id and flags cave 0 as started. Finally it dispatches the success signal and
 * logs the formation used.
 */
using Assets.Scripts.main.datamanager.staticdatamanager.user;
using drataTo.Utils.Core;
using rot.dataManager.offlineMode;
using rot.main.datamanager.staticdatamanager.user;
using rot.main.datamanager.userdata;
using rot.net;
using rot.net.analytics;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnMineStartAttackCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public SendCaveBattleStartSuccessSgnal sendCaveBattleStartSuccessSgnal { get; set; }

        [Inject]
        public AnalyticsWrapper aw { get; set; }

        public override void Execute()
        {
            // The CLONE team's formation id is read up front only for the analytics call at the
            // end.
            int formationId = Service.Get<UserTeam>().GetTeamData(Purpose.CLONE).formationID;

            string battleID = obj.GetUtfString("battleId");
            int currentMineAttackKey = obj.GetInt("currentMineAttackKey");
            int seed = obj.GetInt("seed");

            GameLog.NetworkPacketLog("mine start attack", obj);
            // Replacing Tools.Random with a generator seeded by the server makes every later draw
            // from it follow that seed.
            Tools.Random = new NFRandom(seed);

            Service.Get<UserData>().SetOfflineModeKey(currentMineAttackKey);

            Service.Get<UserData>().UpdateSearchCount(0);

            cacheServerRequestData.SetMiningAttackBattleID(battleID);

            (Service.Get<OfflineModeDataManager>().GetCaveInfo(0) as GoldCavePlunder).isStartAttack = true;

            sendCaveBattleStartSuccessSgnal.Dispatch();
            aw.trackFormationUse("Mining", formationId);
        }
    }
}
