/*
 * Handles the server's end-of-battle response for a normal scenario. It stops the dungeon
 * ambience, decodes the packet into a RecUserScenarioEndBattle and applies its fields to the
 * shared game services: rewards, VIP data, gold, experience, event drops and star-chest data.
 * Tracking and the battle-finished signals go out next, followed by achievement, main-quest and
 * analytics metrics. All state is reached through Service.Get singletons and signals. The current
 * dungeon in DungeonData is read several times, so it must still describe the battle just finished
 * while this runs.
 */
using velveza;
using LitJson2;
using drataTo.Utils.Core;
using rot.config;
using rot.main.datamanager;
using rot.main.signals;
using rot.main.story;
using rot.main.view;
using rot.net;
using rot.net.analytics;
using rot.net.model;
using rot.width.fixer.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class OnScenarioBattleEndCommand : ExtensionResponseBaseCommand
    {
        /// <summary>
        /// Used for the mystic chest rewards and the pickup reward; first-time completion rewards
        /// go through SignalManager's addItemInfoToInventorySignal instead.
        /// </summary>
        [Inject]
        public AddItemToInventorySignal addItemSignal { set; get; }

    [Inject]
    public AnalyticsWrapper aw { set; get; }

		public override void Execute ()
		{
			// The ambience member is looked up by a name built from the map id, e.g. mapID 3 gives
			// "AMBIENCE_DUNGEON_3"; Enum.Parse throws if no such member exists, which stops the
			// command before the packet is read.
			int dungeonMap = Service.Get<DungeonData>().CurrentDungeon.mapID;
			// Stop ambience
			UISfx sfx = (UISfx) Enum.Parse(typeof(UISfx), "AMBIENCE_DUNGEON_" + dungeonMap);
			SoundManager.Get().fadeOutMusic(4f);
			SoundManager.Get().StopSfx(sfx);
            // Decodes the injected param through the base command's packageProcessing; the steps
            // below read their data from rec.
            RecUserScenarioEndBattle rec = packageProcessing.processReceivedPackage<RecUserScenarioEndBattle>(param);
	        GameLog.Log("scenario battle end", rec);
		    
            // Victory and mystic-chest rewards are applied only when a
            // TemporaryCollectedRewardData service is registered.
            if (Service.Get<TemporaryCollectedRewardData>() != null)
            {
                SetVictoryRewards(rec.victoryRewards);
                AddMysticChestRewardToInventory(rec.mysticChestRewards);
            }
            // A clear is recorded only on a win, meaning at least one star.
            if (rec.star > 0)
            {
                SetClearCount();
            }
            SetVipData(rec);
            SetGold(rec.getGold());
            SetUserExp(rec.getUserExp());
            SetHeroesExp(rec.heroExp);
            SetEventDrop(rec.eventDrops);
            AddRewardToInventory(rec.pickupReward);

            // First-time completion gifts are added to the inventory and also passed to
            // StoryLineRewardManager.
            DungeonCompletionReward(rec.dungeonCompletionGiftRewards);

            Service.Get<WorldMapData>().UpdateStarChestData(rec.receivedScenarioStarChests);

            // Progression is tracked before SendSignals calls WorldMapData.OnScenarioCompleted, so
            // it reads the unlock state as it stands at this point.
            SendTracking();
            SendSignals(rec.star, rec.battleDuration);
            // Every battle end counts as one two-of-a-kind clear, win or loss, because the count
            // is fixed at 1 and the call is unconditional.
            UpdateTOAKEvent(1, rec.eventDrops);
            GameLog.Log("Time: " + rec.battleDuration + " Star: " + rec.star + " Gold: " + rec.getGold() + " UserExp: " + rec.getUserExp());
            DLog.Log(JsonMapper.ToJson(rec));

            //Send achievement signal
            //1. Complete dungeon count
	        DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
	        // Metrics 2 and 14 are sent with 1 on every battle end, whatever the star count.
	        Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(2, 1));
	        Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(14, 1));
            // monsterHuntCount is a static counter shared with other code. It is sent only when
            // positive and then reset, so the next battle starts from zero.
            if (rot.utils.AchievementTools.monsterHuntCount > 0)
            {
                Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(3, rot.utils.AchievementTools.monsterHuntCount));
            }
            //reset
            rot.utils.AchievementTools.monsterHuntCount = 0;
            DLog.Log("send hunting monster metric");
	        //Main Quest
	        if (rec.star > 0)
	        {
                // The main-quest win metrics need at least one star; the three-star metric also
                // needs star >= 3.
                rot.utils.AchievementTools.SendMainQuestMetric(MainQuestMetric.WinAnyScenario, 1);
                rot.utils.AchievementTools.SendMainQuestMetric(MainQuestMetric.WinASpecificScenario, 1, dungeon.id);
                if (rec.star >= 3)
				    rot.utils.AchievementTools.SendMainQuestMetric(MainQuestMetric.WinAnyScenario3Star, 1);
            }
            // 3 star any dungeon for 6 location in normal mode
            if (dungeon.mode == DungeonMode.NORMAL
                && WorldMapDataTools.AllDungeonThreeStar((DungeonMode) dungeon.mode, dungeon.mapID, dungeon.difficult,
                    12, Service.Get<ConfigManager>().GetDungeonConfig()))
	        {
		        // This check runs at every normal-mode battle end, so the metric is sent again
		        // each time AllDungeonThreeStar holds for this map and difficulty.
		        rot.utils.AchievementTools.SendMainQuestMetric(MainQuestMetric.WinAnyScenarioWorld3Star, 1);
                //start new metric
			    var metricId = MetricAchievementID.NormalWindyCaveAllStar;
			    // metricId starts as NormalWindyCaveAllStar, so a difficulty other than 1 or 2, or
			    // a mapID outside 1–6, sends that default. For example, difficult 2 with mapID 4
			    // picks HardDarkRuinsAllStar.
			    switch (dungeon.difficult)
			    {
			        case 1:
				        switch (dungeon.mapID)
				        {
				            case 1:
					            metricId = MetricAchievementID.NormalWindyCaveAllStar;
					            break;
				            case 2:
					            metricId = MetricAchievementID.NormalSilentForestAllStar;
					            break;
				            case 3:
					            metricId = MetricAchievementID.NormalBlazingCaveAllStar;
					            break;
				            case 4:
					            metricId = MetricAchievementID.NormalDarkRuinsAllStar;
					            break;
				            case 5:
					            metricId = MetricAchievementID.NormalQuietSwampAllStar;
					            break;
				            case 6:
					            metricId = MetricAchievementID.NormalLightRuinsAllStar;
					            break;
				        }
				        break;
			        case 2:
				        switch (dungeon.mapID)
				        {
				            case 1:
					            metricId = MetricAchievementID.HardWindyCaveAllStar;
					            break;
				            case 2:
					            metricId = MetricAchievementID.HardSilentForestAllStar;
					            break;
				            case 3:
					            metricId = MetricAchievementID.HardBlazingCaveAllStar;
					            break;
				            case 4:
					            metricId = MetricAchievementID.HardDarkRuinsAllStar;
					            break;
				            case 5:
					            metricId = MetricAchievementID.HardQuietSwampAllStar;
					            break;
				            case 6:
					            metricId = MetricAchievementID.HardLightRuinsAllStar;
					            break;
				        }
				        break;
			    }
                Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData((int)metricId, 1));
	        }
            // Three-star tracking needs star >= 3, while finish and complete tracking run on any
            // win; all three use the dungeon id.
            DungeonInfo currentDungeon = Service.Get<DungeonData>().CurrentDungeon;
            //-------------Achievement---------------
            if (rec.star >= 3)
            {
                aw.trackScenarioFinishThreeStarsOnce(currentDungeon.id);
            }
            if (rec.star > 0)
            {
                aw.trackScenarioFinishOnce(currentDungeon.id);
                aw.trackScenarioComplete(currentDungeon.id);
            }
            // Material tracking runs last and catches its own exceptions, so a failure there is
            // only logged.
            trackMaterial(rec.eventDrops);
        }

        /// <summary>
        /// For each Material drop, looks up the material's name in the release-new-hero config by
        /// config id and sends it to analytics. Any exception, such as from a null eventDrops array
        /// or a failed lookup, is logged and ends the loop.
        /// </summary>
        private void trackMaterial(ItemInfo[] eventDrops)
        {
            try
            {
                foreach (var drop in eventDrops)
                {
                    if (drop.type == ItemInfo.Type.Material)
                    {
                        var materialName =
                            Service.Get<ConfigManager>()
                                .GetReleaseNewHeroConfig()
                                .GetMaterialInfo(drop.GetConfigId())
                                .name;
                        aw.trackMaterialDrop( materialName );
                    }
                }
            }
            catch( Exception e )
            {
                GameLog.LogError( e.Message + e.StackTrace );
            }
        }

	    /// <summary>
	    /// Null or empty arrays do nothing. Otherwise each item is dispatched to the inventory with
	    /// reason SCENARIO_FIRST_TIME and converted to a GiftInfo, and the whole gift list goes to
	    /// StoryLineRewardManager in one call after the loop.
	    /// </summary>
	    private void DungeonCompletionReward(ItemInfo[] itemInfos)
	    {
	        if (itemInfos != null && itemInfos.Length > 0)
	        {
                List<GiftInfo> completionGiveAway = new List<GiftInfo>();
	            for (int i = 0; i < itemInfos.Length; i++)
	            {
	                var reward = itemInfos[i];
                    completionGiveAway.Add(Utils.ConvertItemToGift(reward));
                    Service.Get<SignalManager>().addItemInfoToInventorySignal.Dispatch(reward, Reasons.SCENARIO_FIRST_TIME);
	            }
                Service.Get<StoryLineRewardManager>().SetStoryLineReward(completionGiveAway);
	        }
	    }
 
	    /// <summary>
	    /// Reports the highest unlocked normal-mode scenario id, not the id of the dungeon just
	    /// played.
	    /// </summary>
	    private void SendTracking()
        {
            WorldMapData worldMapData = Service.Get<WorldMapData>();
            ScenarioProgress scenarioProgress = worldMapData.GetHighestUnlockedScenario(DungeonMode.NORMAL);
            Service.Get<SignalManager>().sendTrackSignal.Dispatch(new TrackNormalScenarioProgression(scenarioProgress.scenarioId));
        }

        /// <summary>
        /// Material drops raise the stored material quantity by one per entry, whatever their
        /// quantity field, and are also collected. HopscotchxRollChance drops add their quantity as
        /// roll chances and are not collected. Bingo, two-of-a-kind and RandomEquipment drops are
        /// skipped, and other types are collected. E.g. drops of Material, HopscotchxRollChance and
        /// RandomEquipment leave only the Material entry for AddCollectedRewards.
        /// </summary>
        private void SetEventDrop(ItemInfo[] items)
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
                        case ItemInfo.Type.EventBingoOpenChance:
                        case ItemInfo.Type.TwoOfAKindFlipChance:
                        case ItemInfo.Type.RandomEquipment:
                            break;
                        default:
                            rewardInventoryItems.Add(items[i]);
                            break;
                    }
                }
                // Runs once after the loop even if every drop was filtered out, in which case an
                // empty array is passed.
                Service.Get<TemporaryCollectedRewardData>().AddCollectedRewards(rewardInventoryItems.ToArray());
            }
        }

        /// <summary>
        /// Replaces the stored second VIP data with the server's and passes the promotion rewards
        /// to SecondVipDataManager.
        /// </summary>
        private void SetVipData(RecUserScenarioEndBattle rec)
        {
            UserData userData = Service.Get<UserData>();
            userData.secondVipData = rec.secondVipData;
            Service.Get<SecondVipDataManager>().AddRewards(rec.secondVipPromotionRewards);
        }

        /// <summary>
        /// finishBattleSignal always fires first. A win (star &gt; 0) then shows the reward popup
        /// and records completion with the duration truncated to int, e.g. 83.7 becomes 83. A loss
        /// exits the battle scene and shows the result popup instead.
        /// </summary>
        private void SendSignals(int star, float time)
        {
            Service.Get<SignalManager>().finishBattleSignal.Dispatch(star, time);
            if (star > 0)
            {
                Service.Get<SignalManager>().popupRewardSignal.Dispatch();
                Service.Get<WorldMapData>().OnScenarioCompleted(Service.Get<DungeonData>().CurrentDungeon.id, (int) time, Service.Get<ConfigManager>().GetDungeonConfig());
            }
            else
            {
                Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
                Service.Get<SignalManager>().popupResultSignal.Dispatch();
            }
        }

        private void SetGold(long gold)
        {
			Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)gold, Reasons.DUNGEON_REWARD, 0f));
        }

        private void SetUserExp(long exp)
        {
            Service.Get<SignalManager>().userSetExpSignal.Dispatch((int) exp);
        }
       
        /// <summary>
        /// Keys are parsed with int.Parse to look up HeroCollectData, and each value needs at least
        /// two entries, which are passed to SetHeroLv. The level is read before SetHeroLv so the
        /// max-level achievement check can compare the old level with the updated hero data.
        /// </summary>
        private void SetHeroesExp(Dictionary<string, int[]> heroesExp)
        {
            foreach (KeyValuePair<string, int[]> itemSource in heroesExp)
            {
                GameLog.Log("Hero exp: " + itemSource.Key + " - " + itemSource.Value[0] + " | " + itemSource.Value[1]);
                HeroCollectData heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(int.Parse(itemSource.Key));
                int beforeLvUp = heroCollectData.lv;
                Service.Get<UserCollectData>().SetHeroLv(heroCollectData.collectID, itemSource.Value[0], itemSource.Value[1], true);
                rot.utils.AchievementTools.SendHeroMaxLevelAchievementSignal(beforeLvUp, heroCollectData.GetHeroData());
            }
        }

        private void SetVictoryRewards(ItemInfo[] rewards)
        {
            Service.Get<TemporaryCollectedRewardData>().SetVictoryRewards(rewards);
        }

		/// <summary>
		/// Dispatches one add-item signal per mystic chest reward; expects a non-null array, and an
		/// empty one adds nothing.
		/// </summary>
		private void AddMysticChestRewardToInventory(ItemInfo[] rewards)
	    {
		    for (int i = 0; i < rewards.Length; i++)
		    {
			    addItemSignal.Dispatch(new AddItemToInventoryParameters(rewards[i]));
		    }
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
        /// Adds count clears, then one flip chance per TwoOfAKindFlipChance drop regardless of its
        /// quantity, so two such drops add 2. The loop condition lets a null array add clears only.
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

        private bool IsCheat()
        {
            return Service.Get<GameStaticData>().autoClearMap;
        }
    }
