/*
 * Handles the reply to a single raid ticket. Key cost is looked up from the dungeon config entry
 * of the requested scenario, not from the current dungeon. The reply sets gold, adds pickups, roll
 * chances and VIP data, then takes one ticket, adds one clear and removes one clear's keys. It
 * also records those keys for Hopscotch X, adds one Two of a Kind clear, sends metrics with an
 * amount of 1 and shows the success popup last.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.main.hopscotchX;
using rot.main.signals;
using rot.net;
using rot.net.model;
using rot.utils;
using UnityEngine;
using rot;

public class OnUsingRaidTicketReceivedCmd : ExtensionResponseBaseCommand
{
    [Inject]
    public ShowRaidSuccessfulPopupSignal showRaidSuccessfulPopupSignal { get; set; }

    [Inject]
    public AddRewardToInventorySignal addRewardToInventorySignal { get; set; }

    [Inject]
    public CacheServerRequestData CacheServerRequestData { get; set; }

    public override void Execute()
    {
        SendUsingRaidTicketObject request = this.CacheServerRequestData.GetSendUsindRaidTicketObject();

        ConstantConfig constantConfig = Service.Get<ConfigManager>().GetConstantConfig();
        DungeonInfo dungeonInfo = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(request.scenarioId);
        // Normal dungeons cost the normal key amount; any other mode costs the elite amount.
        int energy = dungeonInfo.mode == DungeonMode.NORMAL ? constantConfig.dungeonKeyRequired : constantConfig.eliteModeKeyRequired;

        RecUsingRaidTicket rec = packageProcessing.processReceivedPackage<RecUsingRaidTicket>(param);

        GameLog.Log("use raid ticket: ", rec);

        // currentGold is a string total; SetGold dispatches it as the new absolute gold value.
        SetGold(long.Parse(rec.currentGold));
        AddToInventory(rec);
        SetVipData(rec);

        Service.Get<UserData>().SubRaidTicket(1);

        Service.Get<WorldMapData>().SetClearCount(dungeonInfo.id, 1);
            
        // Exactly one clear's worth of keys is removed, for example 6 if energy is 6.
        Service.Get<UserData>().SubDungeonKey(energy);

        Service.Get<HopscotchXDataManager>().AddScenarioKeyConsumed(energy);

        UpdateTOAKEvent(1, rec.eventDrops);

        AchievementTools.SendMainQuestMetric(rot.config.MainQuestMetric.WinAnyScenario, 1);
        AchievementTools.SendMainQuestMetric(rot.config.MainQuestMetric.WinASpecificScenario, 1, dungeonInfo.id);

        // The popup is dispatched after every data update, so it shows the values already applied.
        showRaidSuccessfulPopupSignal.Dispatch(rec);
    }

    private void SetVipData(RecUsingRaidTicket rec)
    {
        Service.Get<UserData>().secondVipData = rec.secondVipData;

        for (int i = 0; i < rec.rewards.Length; i++)
        {
            Service.Get<SecondVipDataManager>().AddRewards(rec.rewards[i].secondVipPromotionRewards);
        }
    }

    private void SetGold(long gold)
    {
        // Passes 0 as the delta and the server total as the new value, which overwrites local
        // gold.
        Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)gold, Reasons.DUNGEON_REWARD, 0));
    }

    private void SetUserExp(long exp)
    {
        Service.Get<SignalManager>().userSetExpSignal.Dispatch((int)exp);
    }

    /// <summary>
    /// Each round adds its single pickup reward. Only Hopscotch X roll chance drops are applied,
    /// with their quantity.
    /// </summary>
    private void AddToInventory(RecUsingRaidTicket rec)
    {
        for (int i = 0; i < rec.rewards.Length; i++)
        {
            addRewardToInventorySignal.Dispatch(rec.rewards[i].pickupReward);
        }

        for (int i = 0; i < rec.eventDrops.Length; i++)
        {
            ItemInfo.Type type = rec.eventDrops[i].type;
            switch (type)
            {
                case ItemInfo.Type.HopscotchxRollChance:
                    Service.Get<HopscotchXDataManager>().AddRemainChances(rec.eventDrops[i].quantity, ReceiveRollChanceSource.ConsumeScenarioKey);
                    break;
            }
        }
    }

    /// <summary>
    /// The event gains count clears, plus one flip chance for each flip-chance drop, whatever that
    /// drop's quantity.
    /// </summary>
    private void UpdateTOAKEvent(int count, ItemInfo[] eventDrops)
    {
        TwoOfAKindData data = Service.Get<UserData>().eventData.twoOfAKindData;

        data.AddScenarioClear(count);
        for (int i=0; i<eventDrops.Length; i++)
        {
            if (eventDrops[i].type == ItemInfo.Type.TwoOfAKindFlipChance)
            {
                data.AddFlipChance(1);
            }
        }
    }
}
