/*
 * Handles the server's start-of-battle response for a scenario. It seeds the shared random
 * generator, picks the heroes that will fight and stores them in a new DungeonTeamDataManager in
 * GameStaticData, along with the battle id. It then sets the hot-time state, records key
 * consumption and deducts keys. Finally it either opens the BattleArena node or, when autoClearMap
 * is set, sends a battle-end request after 20 seconds.
 */
using System.Collections.Generic;
using grabAPI;
using drataTo.Utils.Core;
using rot.command.Network.receive;
using rot.config;
using rot.main.datamanager;
using rot.main.hopscotchX;
using rot.main.signals;
using rot.net;
using rot.net.analytics;
using rot.net.model;
using rot.net.receiveApiParameter;
using rot.net.sendApiParameter;
using rot.utils;
using rot.utils.analytics.network;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;
using grabAPI.reponse;
using Logger = drataTo.Utils.Diagnostics.Logger;

    public class OnScenarioBattleStartCommand : ExtensionResponseBaseCommand
    {
	    [Inject]
	    public SendScenarioReviveSignal sendScenarioReviveSignal { get; set; }

        [Inject]
        public SendScenarioBattleEndSignal sendScenarioBattleEndSignal { set; get; }

		public override void Execute()
		{
		    RecUserScenarioStartBattle rec = packageProcessing.processReceivedPackage<RecUserScenarioStartBattle>(param);
            GameLog.Log("scenario battle start", rec);
	        
            // The shared random generator is replaced for each battle and seeded from the packet,
            // so later random draws follow the server's seed.
            rot.utils.Tools.Random = new NFRandom(rec.seed);
			DungeonTeamDataManager teamManager = Service.Get<DungeonTeamDataManager>();
			List<HeroData> heroDatas = new List<HeroData>();

            DungeonData dungeonData =  Service.Get<DungeonData>();
		    // The revive count starts from zero for each battle.
		    dungeonData.reviveTimes = 0;

            // The time arrives as a string; int.Parse throws on a non-numeric value before any
            // state below is set.
            int timeLeft = int.Parse(rec.buffGoldEventTimeLeft);

            SendTrackKing();

			int teamSize = teamManager.GetListMemberData().Count;

			if (dungeonData.CurrentDungeon.mode == DungeonMode.ELITE)
			{
				EliteModeInfo eliteInfo = Service.Get<ConfigManager>().GetEliteModeConfig().GetEliteModeInfo(dungeonData.CurrentDungeon.eliteModeID);

				if (eliteInfo.ContainsQuestKey(EliteModeQuestKey.TEAM_SIZE))
				{
					teamSize = (int)eliteInfo.GetQuestInfo(EliteModeQuestKey.TEAM_SIZE).value;
				}
			}

			// With three or more members, teamSize is used: the member count, or the elite
			// TEAM_SIZE quest value. With fewer, all members are used. E.g. 4 members with an
			// elite TEAM_SIZE of 2 gives 2 heroes, and 2 members give 2 whatever the elite value.
			int teamMemberAmount = teamManager.GetListMemberData().Count >= 3 ? teamSize : teamManager.GetListMemberData().Count;
			for (int i = 0; i < teamMemberAmount; i++)
			{
				heroDatas.Add(teamManager.GetMemberData(i));
			}
 
			int dungeonKeyRequired = Service.Get<ConfigManager>().GetConstantConfig().dungeonKeyRequired;
			DungeonTeamDataManager dungeonTeamDataManager = new DungeonTeamDataManager(false);
			dungeonTeamDataManager.ChangeTeam(heroDatas);
		    Service.Get<GameStaticData>().isChallengeFailed = false;
		    Service.Get<GameStaticData>().dungeonTeamDataManager =  dungeonTeamDataManager;
            Service.Get<GameStaticData>().battleID = rec.battleId;
			// Double resources are on only while time is left; the end time is set even when it is
			// zero.
			Service.Get<HotTimeManager>().IsDoubleResources = timeLeft > 0;
			Service.Get<HotTimeManager>().SetEndTimeInSecond(timeLeft);
    
		    Service.Get<MysticChestDataManager>().SetChests(rec.scenarioMysticChestRewards);
            // The configured key amount is recorded for the hopscotch event and deducted locally,
            // e.g. a requirement of 6 calls AddKeys with -6.
            Service.Get<HopscotchXDataManager>().AddScenarioKeyConsumed(dungeonKeyRequired);
            Service.Get<UserData>().AddKeys(UserData.KeyCode.Dungeon, -1 * dungeonKeyRequired);
            if (IsCheat())
            {
                RotCoroutiner.StartCoroutine(Wait());
            }
            else
            {
                Service.Get<SignalManager>().goToNodeSignal.Dispatch("BattleArena");
            }
		}

        private void SendTrackKing()
        {
            DungeonInfo info = Service.Get<DungeonData>().CurrentDungeon;
            Service.Get<SignalManager>().sendTrackSignal.Dispatch(new TrackNormalScenarioEnter(info.id));
        }
	    /// <summary>
	    /// Waits 20 seconds, then converts that time to frames with the configured default frame
	    /// delta, e.g. 20 / 0.02 gives 1000. It sends a battle-end request built from the current
	    /// dungeon's exp values and the stored battle id.
	    /// </summary>
	    private System.Collections.IEnumerator Wait()
        {
            yield return new WaitForSeconds(20);
            DungeonInfo info = Service.Get<DungeonData>().CurrentDungeon;
            float elapsedTime = 20;
            int elapsedFrames = (int)(elapsedTime / Service.Get<ConfigManager>().GetConstantConfig().frameDefaultDeltaTime);
            Service.Get<SignalManager>().sendScenarioBattleEndSignal.Dispatch(new SendScenarioBattleEndObject(true, 200, info.userExp, info.heroExp, Service.Get<GameStaticData>().battleID, elapsedFrames));
        }
        private bool IsCheat()
        {
            return Service.Get<GameStaticData>().autoClearMap;
        }
    }
