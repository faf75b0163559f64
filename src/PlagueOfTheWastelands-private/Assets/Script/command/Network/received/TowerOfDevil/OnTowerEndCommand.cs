/*
 * Finishes a tower battle from the server's end packet. Execute stops the tower music and
 * ambience, sends progression tracking and parses the packet into RecTowerEnd. Then, in order, it
 * updates VIP data, credits rewards and drops, and dispatches the win or loss signals before the
 * analytics calls. Win or loss comes from the cached end request, while rewards, gold and gem come
 * from the packet. The tower id is the dungeon's mapID divided by 1000, the inverse of the towerId
 * * 1000 + floorId id built when a tower battle starts.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils;
using rot;
using rot.config;
using rot.main.datamanager;
using rot.main.signals;
using rot.net;
using rot.net.analytics;
using rot.net.model;
using rot.utils;
using Sfs2X.Entities.Data;
using System;
using System.Collections.Generic;
using UnityEngine;

public class OnTowerEndCommand : ExtensionResponseBaseCommand
{
    /// <summary>
    /// Counts the distinct shard kinds held for one tower: each inventory shard entry whose config
    /// maps to towerId and whose count is at least 1 adds one. For example, entries mapping to
    /// towers 2, 2 and 3 with counts 0, 4 and 1 give 1 for tower 2.
    /// </summary>
    private int getUniqueShardCount(int towerId)
    {
        ShardCollectItem[] shardCollectItems = Core.Service.Get<UserData>().inventoryData.shardCollectItems;
        int num = 0;
        for (int i = 0; i < shardCollectItems.Length; i++)
        {
            if (Core.Service.Get<TowerOfDevilsManager>().GetTowerHasShard(shardCollectItems[i].configId) == towerId)
            {
                if (shardCollectItems[i].count < 1)
                {
                    continue;
                }
                num++;
            }
        }
        return num;
    }

    /// <summary>
    /// Sends one analytics event per material drop, named from the material config. Any exception
    /// from the lookups, or from a null array, is logged instead of propagating out of Execute.
    /// </summary>
    private void trackMaterial(ItemInfo[] eventDrops)
    {
        try
        {
            foreach (ItemInfo itemInfo in eventDrops)
            {
                if (itemInfo.type == ItemInfo.Type.Material)
                {
                    string str = Core.Service.Get<ConfigManager>().GetReleaseNewHeroConfig().GetMaterialInfo(itemInfo.GetConfigId()).name;
                    this.aw.trackMaterialDrop(str);
                }
            }
        }
        catch (Exception exception)
        {
            GameLog.LogError(exception.Message + exception.StackTrace);
        }
    }

    public override void Execute()
    {
        DungeonData dungeonData = Core.Service.Get<DungeonData>();
        // Example: mapID 3000 gives tower 3; integer division drops any remainder.
        int towerId = dungeonData.CurrentDungeon.mapID / 1000;
        UISfx towerAmbience = Utils.GetTowerAmbience(towerId);
        SoundManager.Get().fadeOutMusic(4f);
        SoundManager.Get().StopSfx(towerAmbience);
        SendTracking();
        RecTowerEnd result = base.packageProcessing.processReceivedPackage<RecTowerEnd>(this.obj);
        long currentGold = long.Parse(result.currentGold);
        long currentClover = long.Parse(result.currentClover);
        GameLog.NetworkPacketLog(CmdId.TOWER_END_BATTLE.ToString(), this.obj);
        DLog.Log(LitJson2.JsonMapper.ToJson(result));
        this.UpdateVip(result);
        this.SaveTreasure(result);
        this.DispatchSignals();
        // Tower and floor come from the cached start request. This metric fires for floor 0x19 of
        // tower 1 whether the battle was won or lost.
        if ((this.cacheServerRequest.GetTowerStartRequest().towerId == 1) && (this.cacheServerRequest.GetTowerStartRequest().floorId == 0x19))
        {
            Core.Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(0x13, 1));
        }
        int uniqueShardCount = getUniqueShardCount(towerId);
        this.aw.trackShard(towerId, uniqueShardCount);
        this.aw.trackTowerFinishOnce(dungeonData.CurrentDungeon.id);
        trackMaterial(result.eventDrops);
    }

    /// <summary>
    /// On a win, sends the floor-win quest metric and unlocks the next floor; on a loss, only the
    /// lose sound plays. Both paths end in SendSignal, with 3 stars on a win and 0 on a loss.
    /// </summary>
    private void DispatchSignals()
    {
        SendTowerEnd towerEndRequest = this.cacheServerRequest.GetTowerEndRequest();
        if (towerEndRequest.result)
        {
            AchievementTools.SendMainQuestMetric(MainQuestMetric.WinASpecificTowerFloor, 1, Core.Service.Get<DungeonData>().CurrentDungeon.id);
            DLog.Log("787878787 tower id: " + Core.Service.Get<DungeonData>().CurrentDungeon.mapID);
            this.FinishTower();
        }
        else
        {
            SoundManager.Get().PlaySfx(UISfx.TOD_LOSE, false, false);
        }
        // Time is elapsed frames times the configured frame delta; for example, 900 frames at 0.02
        // give 18.
        this.SendSignal(towerEndRequest.result ? 3 : 0, (float) (Core.Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false) * Core.Service.Get<ConfigManager>().GetConstantConfig().frameDefaultDeltaTime));
    }

    private void SaveBossHp(int hp)
    {
        int mapID = Core.Service.Get<DungeonData>().CurrentDungeon.mapID / 0x3e8;
        Core.Service.Get<TowerOfDevilsManager>().GetTowerFinalBoss(mapID).currentHp = hp;
    }

    /// <summary>
    /// Credits everything the packet carries. Rewards and event drops are merged into one list, and
    /// each entry goes to the inventory signal; gold and gem are synced to the packet's totals. The
    /// first first-time reward drives the first-clear signal, and every first-time reward is also
    /// converted to a gift and received.
    /// </summary>
    private void SaveTreasure(RecTowerEnd rec)
    {
        List<ItemInfo> list = new List<ItemInfo>(rec.rewards);
        if (rec.eventDrops != null)
        {
            list.AddRange(rec.eventDrops);
        }
        for (int i = 0; i < list.Count; i++)
        {
            this.addItemSignal.Dispatch(new AddItemToInventoryParameters(list[i], false));
        }
        Core.Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, int.Parse(rec.currentGold), Reasons.CLEAR_TOWER_REWARD, 0f));
        Core.Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, rec.currentGem, Reasons.CLEAR_TOWER_REWARD, 0f));
        DLog.Log("lenght: " + (rec.firstTimeRewards != null ? rec.firstTimeRewards.Length : 0) + "  " + list.Count);
        if (rec.firstTimeRewards != null && rec.firstTimeRewards.Length > 0)
        {
            TowerFirstClearReward data = new TowerFirstClearReward(rec.firstTimeRewards[0]);
            this.receiveRewardSignal.Dispatch(data);
            for (int x = 0; x < rec.firstTimeRewards.Length; x++)
            {
                GiftInfo info = Utils.ConvertItemToGift(rec.firstTimeRewards[x]);
                Core.Service.Get<RewardReceiveManager>().ReceiveReward(info, Reasons.FIRST_COMPLETE_TOWER_REWARD);
            }
        }
        // The collected rewards stored here are the merged list (rewards plus drops), not the
        // drops alone, and are set only when drops exist.
        if (rec.eventDrops != null)
        {
            Core.Service.Get<TemporaryCollectedRewardData>().SetCollectedRewards(list.ToArray());
            for (int y = 0; y < rec.eventDrops.Length; y++)
            {
                // Each material drop entry is written back as the stored quantity plus one.
                if (rec.eventDrops[y].type == ItemInfo.Type.Material)
                {
                    int releaseHeroMaterialQuantity = Core.Service.Get<UserCollectData>().GetReleaseHeroMaterialQuantity(rec.eventDrops[y].GetConfigId());
                    ReleaseNewHeroMaterialCollectData materialData = new ReleaseNewHeroMaterialCollectData(rec.eventDrops[y].GetConfigId(), rec.eventDrops[y].collectedId);
                    materialData.quantity = releaseHeroMaterialQuantity + 1;
                    Core.Service.Get<UserCollectData>().UpdateReleaseHeroMaterialQuantity(materialData);
                }
            }
        }
        if (rec.firstTimeRewards != null)
        {
            Core.Service.Get<TemporaryCollectedRewardData>().SetVictoryRewards(rec.firstTimeRewards);
        }
    }

    /// <summary>
    /// Dispatch order: the battle result with stars and time, then leaving the battle scene, then
    /// the result popup.
    /// </summary>
    private void SendSignal(int star, float time)
    {
        Core.Service.Get<SignalManager>().finishBattleSignal.Dispatch(star, time);
        Core.Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
        Core.Service.Get<SignalManager>().popupResultSignal.Dispatch();
    }

    private void SendTracking()
    {
        DungeonData dungeonData = Core.Service.Get<DungeonData>();
        Core.Service.Get<SignalManager>().sendTrackSignal.Dispatch(new TrackTowerProgression(dungeonData.CurrentDungeon.id));
    }

    private void UpdateVip(RecTowerEnd rec)
    {
        Core.Service.Get<UserData>().secondVipData = rec.secondVipData;
        Core.Service.Get<SecondVipDataManager>().AddRewards(rec.secondVipPromotionRewards);
    }

    /// <summary>
    /// Tower is mapID / 1000 and floor is id − mapID; for example, mapID 2000 and id 2005 give
    /// tower 2, floor 5.
    /// </summary>
    private void FinishTower()
    {
        DungeonData dungeonData = Core.Service.Get<DungeonData>();
        int unlockTowerId = dungeonData.CurrentDungeon.mapID / 0x3e8;
        int unlockFloorId = dungeonData.CurrentDungeon.id - dungeonData.CurrentDungeon.mapID;
        Core.Service.Get<SignalManager>().unlockNextFloorSignal.Dispatch(new UnlockNextFloorParameter(unlockTowerId, unlockFloorId));
    }

    [Inject]
    public AddItemToInventorySignal addItemSignal { get; set; }

    [Inject]
    public rot.net.AnalyticsWrapper aw { get; set; }

    [Inject]
    public CacheServerRequestData cacheServerRequest { get; set; }

    [Inject]
    public ISFSObject obj { get; set; }

    [Inject]
    public TowerReceiveRewardSignal receiveRewardSignal { get; set; }

    [Inject]
    public TowerReceiveShardSignal receiveShardSignal { get; set; }

    [Inject]
    public IRoutineRunner routine { get; set; }
}
