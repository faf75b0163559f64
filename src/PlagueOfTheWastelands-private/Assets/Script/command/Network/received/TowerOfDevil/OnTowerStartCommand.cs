/*
 * Starts a tower floor battle from the server reply. Tower and floor ids come from the cached
 * start request, while the reply supplies the random seed, key state and battle id.
 */
using drataTo.Utils;
using rot.main.datamanager;
using Sfs2X.Entities.Data;
using System;
using UnityEngine;

public class OnTowerStartCommand : ExtensionResponseBaseCommand
{
    public override void Execute()
    {
        RecTowerStart start = base.packageProcessing.processReceivedPackage<RecTowerStart>(this.obj);
        GameLog.Log(CmdId.TOWER_START_BATTLE.ToString(), start);
        SendTowerStart towerStartRequest = this.cacheServer.GetTowerStartRequest();
        // Replaces the shared random generator with one seeded by the server, so later rolls
        // follow that seed.
        rot.utils.Tools.Random = new NFRandom(start.seed);
        ConstantConfig constantConfig = Core.Service.Get<ConfigManager>().GetConstantConfig();
        Core.Service.Get<SignalManager>().savePlayFloorSignal.Dispatch(new SavePlayFloorParameter(towerStartRequest.towerId, towerStartRequest.floorId));
        Core.Service.Get<GameStaticData>().isChallengeFailed = false;
        // The dungeon id is towerId * 1000 + floorId, so tower 2, floor 5 gives 2005; tower end
        // handling divides by 1000 to get the tower back.
        Core.Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch((towerStartRequest.towerId * 0x3e8) + towerStartRequest.floorId);
        Core.Service.Get<UserData>().SetTowerKey((int) start.currentKey.CurrentKey(Utils.UtcNowInSeconds(), (long) constantConfig.keyLimit[1], (int) constantConfig.newKeyGenerateTime[1]));
        Core.Service.Get<GameStaticData>().battleID = start.battleId;
        Core.Service.Get<SignalManager>().goToNodeSignal.Dispatch("TowerArena");
        Core.Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(7, 1));
        rot.utils.AchievementTools.SendMainQuestMetric(rot.config.MainQuestMetric.EnterAnyTowerFloor, 1, new int[0]);
    }

    [Inject]
    public CacheServerRequestData cacheServer { get; set; }

    [Inject]
    public ISFSObject obj { get; set; }
}
