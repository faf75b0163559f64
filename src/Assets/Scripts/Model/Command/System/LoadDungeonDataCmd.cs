/*
 * Prepares DungeonData for the injected dungeon id and builds the team that will enter it. It
 * looks up the dungeon, resets the scene index to -1, loads the dungeon's scenes and gathers the
 * mob spawns of every scene into one array before computing the mob maximum. It then copies
 * members into a new team manager stored in GameStaticData. The source is GameStaticData's own
 * manager for the challenge modes and DEENSE, or the registered DungeonTeamDataManager otherwise.
 * Finally it resets the mate selection.
 */
using Artemis;
using System.Collections.Generic;
using System.Collections.Generic;
using strange.extensions.command.impl;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;
using rot.controller;
using rot.config;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.view;

namespace rot.command
{
    public class LoadDungeonDataCmd : Command
    {
        [Inject]
        public int dungeonID { get; set; }

        public override void Execute()
        {
            DungeonData data = Service.Get<DungeonData>();
            data.CurrentDungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(dungeonID);
            // A negative index makes LoadMapCmd load the map by its own mapName instead of a
            // dungeon scene.
            data.CurrentScenes = -1;
            data.scenes = Service.Get<ConfigManager>().GetDungeonConfig().GetScenes(data.CurrentDungeon.id, data.CurrentDungeon.maxScene);
            List<MobSpawnInfo> spawnInfos = new List<MobSpawnInfo>();
            for (int i = 0; i < data.scenes.Length; i++)
            {
                // Spawns are appended scene by scene, so the array keeps scene order.
                spawnInfos.AddRange(Service.Get<ConfigManager>().GetMobSpawnConfig().FindMobSpawnsInScene(data.scenes[i].id));
            }
            data.mobSpawns = spawnInfos.ToArray();
            data.CalculateMaxMobInDungeon();

                DungeonTeamDataManager dungeonTeamDataManager = GetDungeonTeamDataManager(data.CurrentDungeon.mode);
                List<HeroData> heroList = new List<HeroData>();
                int teamSize = dungeonTeamDataManager.GetListMemberData().Count;
                if (data.CurrentDungeon.mode == DungeonMode.ELITE)
                {
                    EliteModeInfo eliteModeInfo = Service.Get<ConfigManager>().GetEliteModeConfig().GetEliteModeInfo(data.CurrentDungeon.eliteModeID);
                    if (eliteModeInfo.ContainsQuestKey(EliteModeQuestKey.TEAM_SIZE))
                    {
                        teamSize = (int)eliteModeInfo.GetQuestInfo(EliteModeQuestKey.TEAM_SIZE).value;
                    }
                }
                // With 3 or more members the count is teamSize, which elite mode may replace with
                // its TEAM_SIZE value; with fewer than 3, every member is taken. For example, 5
                // members and TEAM_SIZE 2 give 2, while 2 members give 2 whatever teamSize is.
                int count = dungeonTeamDataManager.GetListMemberData().Count >= 3 ? teamSize : dungeonTeamDataManager.GetListMemberData().Count;
                for (int i = 0; i <  count  ; i++)
                {
                    heroList.Add(dungeonTeamDataManager.GetMemberData(i));
                }

                // For the challenge modes the source was this same GameStaticData field, so the
                // new manager replaces the one it was copied from.
                DungeonTeamDataManager teamDataManager = new DungeonTeamDataManager(false);
                teamDataManager.ChangeTeam(heroList);
                Service.Get<GameStaticData>().dungeonTeamDataManager = teamDataManager;

                Service.Get<SwitchMateDataManager>().SetCurrentSelectMate("NOT_USE_MATE");
        }

        private DungeonTeamDataManager GetDungeonTeamDataManager(DungeonMode mode)
        {
            switch (mode)
            {
                case DungeonMode.GUARDIAN_CHALLENGE:
                case DungeonMode.MARKSMAN_CHALLENGE:
                case DungeonMode.BEAUTY_CHALLENGE:
                case DungeonMode.DEENSE:
                    return Service.Get<GameStaticData>().dungeonTeamDataManager;
                default:
                    return Service.Get<DungeonTeamDataManager>();
            }
        }
    }
}
