/*
 * Handles the server's end-of-battle response for an elite-mode scenario, decoding the same
 * RecUserScenarioEndBattle packet as the normal handler. It stops the dungeon ambience and applies
 * VIP data, gold, experience, rewards and event drops. It then sends the finished-battle signals
 * and tracking and counts a two-of-a-kind clear. On a win it also marks the clear and sends
 * main-quest, elite-achievement and analytics metrics. Victory rewards are set without checking
 * for TemporaryCollectedRewardData, and event drops other than Material and HopscotchxRollChance
 * go into the collected rewards.
 */
using drataTo.Utils.Core;
using rot.net.model;
using rot.config;
using rot.main.datamanager;
using rot.main.signals;
using rot.net;
using rot.utils;
using rot.width.fixer.utils;
using Sfs2X.Entities.Data;
using System;
using System.Collections.Generic;
using velveza;
using rot.net.analytics;
using Logger = drataTo.Utils.Diagnostics.Logger;

    public class OnScenarioEliteEndReceivedCmd : ExtensionResponseBaseCommand
    {
        [Inject]
        public AddItemToInventorySignal addItemSignal { set; get; }

        [Inject]
        public AnalyticsWrapper aw { set; get; }

        public override void Execute()
        {
	        // The dungeon is read once here and reused for the ambience name, quest metrics and
	        // analytics ids.
	        DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
            // The ambience name is built from mapID, e.g. 2 gives "AMBIENCE_DUNGEON_2"; Enum.Parse
            // throws if that member is missing, before the packet is read.
            int dungeonMap = dungeon.mapID;
            // Stop ambience
            UISfx sfx = (UISfx)Enum.Parse(typeof(UISfx), "AMBIENCE_DUNGEON_" + dungeonMap);
            SoundManager.Get().fadeOutMusic(4f);
            SoundManager.Get().StopSfx(sfx);

            RecUserScenarioEndBattle rec = packageProcessing.processReceivedPackage<RecUserScenarioEndBattle>(param);
            SetVipData(rec);
            SetGold(rec.getGold());
            SetUserExp(rec.getUserExp());
            SetHeroesExp(rec.heroExp);
            AddRewardToInventory(rec.pickupReward);
            SetVictoryRewards(rec.victoryRewards);
            AddEventDrop(rec.eventDrops);
            // SendSignals runs before SendTracking here, so on a win OnScenarioCompleted has
            // already been called when the highest unlocked elite scenario is read.
            SendSignals(rec.star, rec.battleDuration);
            SendTracking();
            // Counts one two-of-a-kind clear for every elite battle end, win or loss.
            UpdateTOAKEvent(1, rec.eventDrops);
            if (rec.star > 0)
            {
                SetClearCount();
            }
            GameLog.Log("ELITE MODE SERVER RESPOND Time: " + rec.battleDuration + " Star: " + rec.star + " Gold: " + rec.getGold() + " UserExp: " + rec.getUserExp());
            if (rec.star > 0)
            {
                //Main Quest
                AchievementTools.SendMainQuestMetric(MainQuestMetric.WinAnyScenario, 1);
                AchievementTools.SendMainQuestMetric(MainQuestMetric.WinASpecificScenario, 1, dungeon.id);

                // 51 is kept when difficult is not 1, 2 or 3. Otherwise the id is a base per
                // difficulty (40, 64 or 88, which differ by 24), plus 4 per mapID step, plus the
                // elite mode offset. E.g. difficult 1, mapID 2, eliteModeID 3 gives 40 + 4 + 2 =
                // 46.
                int eliteDungeonMetricID = 51;
                switch (dungeon.difficult)
                {
                    case 1:
                        eliteDungeonMetricID = 40 + (dungeon.mapID - 1) * 4 + (dungeon.eliteModeID - 1);
                        break;
                    case 2:
                        eliteDungeonMetricID = 64 + (dungeon.mapID - 1) * 4 + (dungeon.eliteModeID - 1);
                        break;
                    case 3:
                        eliteDungeonMetricID = 88 + (dungeon.mapID - 1) * 4 + (dungeon.eliteModeID - 1);
                        break;
                }
		        Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(eliteDungeonMetricID, 1));
            }

	        // Three-star tracking needs star >= 3; finish and complete tracking need any win.
	        if (rec.star >= 3)
	        {
		        aw.trackScenarioFinishThreeStarsOnce(dungeon.id);
	        }
	        if (rec.star > 0)
	        {
		        aw.trackScenarioFinishOnce(dungeon.id);
		        aw.trackScenarioComplete(dungeon.id);
	        }
        }

        /// <summary>
        /// Reports the highest unlocked elite-mode scenario id, using the same
        /// TrackNormalScenarioProgression type as the normal handler.
        /// </summary>
        private void SendTracking()
        {
            WorldMapData worldMapData = Service.Get<WorldMapData>();
            ScenarioProgress scenarioProgress = worldMapData.GetHighestUnlockedScenario(DungeonMode.ELITE);
            Service.Get<SignalManager>().sendTrackSignal.Dispatch(new TrackNormalScenarioProgression(scenarioProgress.scenarioId));
        }

        /// <summary>
        /// finishBattleSignal fires first. On a win the reward popup is requested and
        /// OnScenarioCompleted receives the star count as its second argument; on a loss the battle
        /// scene is exited and the result popup requested.
        /// </summary>
        private void SendSignals(int star, float time)
        {
            Service.Get<SignalManager>().finishBattleSignal.Dispatch(star, time);
            if (star > 0)
            {
                Service.Get<SignalManager>().popupRewardSignal.Dispatch();
                Service.Get<WorldMapData>().OnScenarioCompleted(Service.Get<DungeonData>().CurrentDungeon.id, star, Service.Get<ConfigManager>().GetDungeonConfig());
            }
            else
            {
                Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
                Service.Get<SignalManager>().popupResultSignal.Dispatch();
            }
        }

        private void SetVipData(RecUserScenarioEndBattle rec)
        {
            UserData userData = Service.Get<UserData>();
            userData.secondVipData = rec.secondVipData;
            Service.Get<SecondVipDataManager>().AddRewards(rec.secondVipPromotionRewards);
        }

        private void SetGold(long gold)
        {
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)gold, Reasons.DUNGEON_REWARD, 0f));
        }

        private void SetUserExp(long exp)
        {
            Service.Get<SignalManager>().userSetExpSignal.Dispatch((int)exp);
        }

        /// <summary>
        /// Keys must parse as int and each value needs two entries; the old level is read before
        /// SetHeroLv so the max-level achievement can compare before and after.
        /// </summary>
        private void SetHeroesExp(Dictionary<string, int[]> heroesExp)
        {
            foreach (KeyValuePair<string, int[]> itemSource in heroesExp)
            {
                GameLog.Log("Hero exp: " + itemSource.Key + " " + itemSource.Value);
                HeroCollectData heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(int.Parse(itemSource.Key));
                int beforeLvUp = heroCollectData.lv;
                Service.Get<UserCollectData>().SetHeroLv(heroCollectData.collectID, itemSource.Value[0], itemSource.Value[1], true);
                AchievementTools.SendHeroMaxLevelAchievementSignal(beforeLvUp, heroCollectData.GetHeroData());
            }
        }

        /// <summary>
        /// This runs without checking that TemporaryCollectedRewardData is registered.
        /// </summary>
        private void SetVictoryRewards(ItemInfo[] rewards)
        {
            Service.Get<TemporaryCollectedRewardData>().SetVictoryRewards(rewards);
        }

        private void SetClearCount()
        {
            Service.Get<WorldMapData>().SetClearCount(Service.Get<DungeonData>().CurrentDungeon.id, commonLibrary.server.Defines.INT_TRUE);
        }

        private void AddRewardToInventory(ItemInfo pickupReward)
        {
            if (pickupReward != null)
            {
                addItemSignal.Dispatch(new AddItemToInventoryParameters(pickupReward));
            }
        }

        /// <summary>
        /// Material drops raise the stored quantity by one per entry and are also collected.
        /// HopscotchxRollChance drops add their quantity as roll chances and are not collected. All
        /// other types, two-of-a-kind flip chances included, are collected in one call, even if the
        /// list ends up empty.
        /// </summary>
        private void AddEventDrop(ItemInfo[] items)
        {
            if (items != null && items.Length > 0)
            {
                List<ItemInfo> rewardInventoryItems = new List<ItemInfo>();
                for (int i = 0; i < items.Length; i++)
                {
                    switch (items[i].type)
                    {
                        case ItemInfo.Type.Material:
                            int currentMaterialQuantity = Service.Get<UserCollectData>().GetReleaseHeroMaterialQuantity(items[i].GetConfigId());
                            ReleaseNewHeroMaterialCollectData newData = new ReleaseNewHeroMaterialCollectData(items[i].GetConfigId(), items[i].collectedId);
                            newData.quantity = currentMaterialQuantity + 1;
                            Service.Get<UserCollectData>().UpdateReleaseHeroMaterialQuantity(newData);
                            rewardInventoryItems.Add(items[i]);
                            break;
                        case ItemInfo.Type.HopscotchxRollChance:
                            Service.Get<rot.main.hopscotchX.HopscotchXDataManager>().AddRemainChances(items[i].quantity, rot.main.hopscotchX.ReceiveRollChanceSource.ConsumeScenarioKey);
                            break;
                        default:
                            rewardInventoryItems.Add(items[i]);
                            break;
                    }
                }
                Service.Get<TemporaryCollectedRewardData>().AddCollectedRewards(rewardInventoryItems.ToArray());
            }
        }

        /// <summary>
        /// Adds count clears, then one flip chance per TwoOfAKindFlipChance drop; a null array adds
        /// clears only.
        /// </summary>
        private void UpdateTOAKEvent(int count, ItemInfo[] eventDrops)
        {
            TwoOfAKindData tOAKData = Service.Get<UserData>().eventData.twoOfAKindData;
            tOAKData.AddScenarioClear(count);
            for (int i = 0; eventDrops != null && i < eventDrops.Length; i++)
            {
                if (eventDrops[i].type == ItemInfo.Type.TwoOfAKindFlipChance)
                {
                    tOAKData.AddFlipChance(1);
                }
            }
        }
    }
