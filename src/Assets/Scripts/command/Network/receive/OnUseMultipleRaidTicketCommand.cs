/*
 * Handles the reply to a raid of several clears at once. Keys per clear come from the current
 * dungeon's mode. The reply sets the absolute gold total, adds pickups and event roll chances, and
 * stores VIP data. The clear count comes from the cached multi-raid request and drives the ticket,
 * clear, key and event updates. Last come the success popup and quest metrics, then the Two of a
 * Kind update.
 */
namespace rot.command.Network.receive
{
    using drataTo.Utils.Core;
    using rot.main.signals;
    using rot.net;
    using rot.net.model;
    using rot.main.datamanager;
    using rot;
    using rot.main.hopscotchX;
    using rot.utils;

    public class OnUseMultipleRaidTicketCommand : ExtensionResponseBaseCommand
    {
        [Inject]
        public ShowRaidSuccessfulPopupSignal showRaidSuccessfulPopupSignal { get; set; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { get; set; }

        [Inject]
        public AddRewardToInventorySignal addRewardToInventorySignal { get; set; }

        public override void Execute()
        {
            ConstantConfig constantConfig = Service.Get<ConfigManager>().GetConstantConfig();
            // Energy is the key cost of one clear: the normal cost in NORMAL mode, otherwise the
            // elite cost.
            int energy = Service.Get<DungeonData>().CurrentDungeon.mode == DungeonMode.NORMAL ? constantConfig.dungeonKeyRequired : constantConfig.eliteModeKeyRequired;

            RecUsingRaidTicket rec = packageProcessing.processReceivedPackage<RecUsingRaidTicket>(param);

            GameLog.Log(CmdId.USE_MULTIPLE_RAID_TICKET.ToString(), rec);

            // Gold arrives as a string and is parsed as a long, then narrowed to int inside
            // SetGold.
            SetGold(long.Parse(rec.currentGold));
            AddToInventory(rec);
            SetVipData(rec);

            // The cached request must be a SendUsingMultipleRaidTicketObject, because its count
            // and scenarioId are read below.
            SendUsingMultipleRaidTicketObject requestData = this.CacheServerRequestData.GetSendUsindRaidTicketObject() as SendUsingMultipleRaidTicketObject;
            // Tickets are reduced by the requested count, one per clear.
            Service.Get<global::UserData>().SubRaidTicket(requestData.count);

            int clearCount = requestData.count;
            Service.Get<WorldMapData>().SetClearCount(requestData.scenarioId, clearCount);
            // Keys spent are count times energy; for example, 3 clears at 6 keys each removes 18.
            Service.Get<global::UserData>().SubDungeonKey(clearCount * energy);

            // The same key total is recorded for the Hopscotch X event.
            Service.Get<HopscotchXDataManager>().AddScenarioKeyConsumed(clearCount * energy);

            showRaidSuccessfulPopupSignal.Dispatch(rec);

            // Both metrics are sent with an amount of 10; the specific-scenario metric uses the
            // current dungeon's id.
            AchievementTools.SendMainQuestMetric(rot.config.MainQuestMetric.WinAnyScenario, 10);
            AchievementTools.SendMainQuestMetric(rot.config.MainQuestMetric.WinASpecificScenario, 10, Service.Get<DungeonData>().CurrentDungeon.id);

            UpdateTOAKEvent(clearCount, rec.eventDrops);
        }

        /// <summary>
        /// Replaces the stored second VIP data with the server copy, then adds each round's
        /// promotion rewards to the VIP data manager.
        /// </summary>
        private void SetVipData(RecUsingRaidTicket rec)
        {
            Service.Get<global::UserData>().secondVipData = rec.secondVipData;

            for (int i = 0; i < rec.rewards.Length; i++)
            {
                Service.Get<SecondVipDataManager>().AddRewards(rec.rewards[i].secondVipPromotionRewards);
            }
        }

        /// <summary>
        /// The first argument is 0 and the second is the new total, so this sets gold to the server
        /// value rather than adding to it.
        /// </summary>
        private void SetGold(long gold)
        {
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)gold, Reasons.DUNGEON_REWARD, 0));
        }

        private void SetUserExp(long exp)
        {
            Service.Get<SignalManager>().userSetExpSignal.Dispatch((int)exp);
        }

        /// <summary>
        /// Dispatches one pickup reward per round. Among event drops only Hopscotch X roll chances
        /// are applied here, with their quantity; other drop types are skipped.
        /// </summary>
        private void AddToInventory(RecUsingRaidTicket rec)
        {
            for (int i = 0; i < rec.rewards.Length; i++)
            {
                addRewardToInventorySignal.Dispatch(rec.rewards[i].pickupReward);
            }

            for (int i = 0; i < rec.eventDrops.Length; i++)
            {
                ItemInfo .Type type = rec.eventDrops[i].type;
                switch (type)
                {
                    case ItemInfo.Type.HopscotchxRollChance:
                        Service.Get<HopscotchXDataManager>().AddRemainChances(rec.eventDrops[i].quantity, ReceiveRollChanceSource.ConsumeScenarioKey);
                        break;
                }
            }
        }

        private void SetHeroExp(RecUsingRaidTicket rec)
        {
            for (int i = 0; i < rec.rewards.Length; i++)
            {
                Round round = rec.rewards[i];

                for (int j = 0; j < round.heroExpDataList.Length; j++)
                {
                    HeroExpData heroExpData = round.heroExpDataList[j];
                    Service.Get<UserCollectData>().SetHeroLv(heroExpData.heroCollectId, heroExpData.level, heroExpData.exp, true);
                }
            }
        }

        /// <summary>
        /// Adds the clear count to the Two of a Kind data and one flip chance for each flip-chance
        /// drop; the drop's quantity is not read.
        /// </summary>
        private void UpdateTOAKEvent(int count, ItemInfo[] eventDrops)
        {
            TwoOfAKindData data = Service.Get<global::UserData>().eventData.twoOfAKindData;

            data.AddScenarioClear(count);
            for (int i = 0; i < eventDrops.Length; i++)
            {
                if (eventDrops[i].type == ItemInfo.Type.TwoOfAKindFlipChance)
                {
                    data.AddFlipChance(1);
                }
            }
        }
    }
}
