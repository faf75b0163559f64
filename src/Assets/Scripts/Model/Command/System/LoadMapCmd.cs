/*
 * Fills the "MapData" blackboard entry from a JSON map asset under Resources Config/Maps. The map
 * id is the entry's own mapName when there is no DungeonData or its scene index is negative;
 * otherwise it is the current dungeon scene's terrain id. Parsing first sets the grid size,
 * offsets and special positions. It then places each object cell on the board, indexing trigger
 * and enemy-spawn cells by wave, and finally marks obstacle cells. The result is written back
 * under the same key.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using strange.extensions.command.impl;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;
using drataTo.Utils;
using drataTo.Utils.Core;
using Artemis.System;

namespace rot.command
{
    public class LoadMapCmd : Command
    {
        private MapData mapData;

        public override void Execute()
        {
            // When no dungeon scene is active this entry must already exist, because its mapName
            // picks the asset to load.
            mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
            DungeonData dungeonData = Service.Get<DungeonData>();
            if (dungeonData == null || dungeonData.CurrentScenes < 0)
                GetSceneDataByID(mapData.mapName);
            else
                GetSceneData(dungeonData.scenes[dungeonData.CurrentScenes]);
            EntitySystem.BlackBoard.SetEntry("MapData", mapData);
        }

        private void GetSceneData(SceneInfo sceneInfo)
        {
            GetSceneDataByID(sceneInfo.terrainID);
            GetCameraConfig(sceneInfo.camID);
        }
        // 取得WorldView 地圖並且將數值轉換成CellPos(負數會讓格子抓不到正確的位置)
        private void GetSceneDataByID(string mapID)
        {
            TextAsset textAsset = Resources.Load("Config/Maps/" + mapID) as TextAsset;
            JSONObject mapJSON = new JSONObject(textAsset.text);

            // 初始化地圖Data
            InitMapData(mapJSON);
            // Set after InitMapData, which may have created a new MapData.
            mapData.mapName = mapID;
            // 將所有格子資料放置 mapBoard
            foreach (JSONObject cellJSON in mapJSON["objects"].list)
            {
                MapCellData cellData = GetCellData(cellJSON);
                // An ENEMYSPAWN trigger only opens an empty spawn list for its wave here; the
                // cell's position goes into triggerPositions, not enemySpawnPositions.
                if (cellData.Type == MapCellType.TRIGGER)
                {
                    if (cellData.TriggerType == CellTriggerType.ENEMYSPAWN
                        && !mapData.enemySpawnPositions.ContainsKey(cellData.TriggerWave))
                        mapData.enemySpawnPositions.Add(cellData.TriggerWave, new List<CellPos>());

                    if (!mapData.triggerPositions.ContainsKey(cellData.TriggerWave))
                        mapData.triggerPositions.Add(cellData.TriggerWave, new List<CellPos>());
                    mapData.triggerPositions[cellData.TriggerWave].Add(new CellPos(cellData.X, cellData.Z));
                }
                // Plain ENEMYSPAWN cells add their position to their wave's spawn list; a cell
                // with no wave field falls into wave 0.
                if (cellData.Type == MapCellType.ENEMYSPAWN)
                {
                    if (!mapData.enemySpawnPositions.ContainsKey(cellData.TriggerWave))
                        mapData.enemySpawnPositions.Add(cellData.TriggerWave, new List<CellPos>());
                    mapData.enemySpawnPositions[cellData.TriggerWave].Add(new CellPos(cellData.X, cellData.Z));
                }
                // Every object cell is stored whatever its type; a later cell at the same X,Z
                // overwrites an earlier one, and obstacles written afterwards overwrite both.
                mapData.mapBoard[cellData.X, cellData.Z] = cellData;
            }

            foreach (JSONObject cellJSON in mapJSON["obstacles"].list)
                SetObstacleCell(cellJSON);
        }

        // 初始地圖資料
        private void InitMapData(JSONObject mapJson)
        {
            // An existing blackboard MapData is reused and reinitialized rather than replaced.
            if (mapData == null) mapData = new MapData();
            // Lengths are truncated to int, so 12.0 becomes 12; offsets stay as floats.
            mapData.Initialization((int)mapJson["lengthx"].f, (int)mapJson["lengthz"].f, mapJson["offsetx"].f, mapJson["offsetz"].f);
            if (mapJson.HasField("herospawnposition"))
                mapData.heroSpawnPos = GetCellPosByWorldViewPos(mapJson["herospawnposition"]);
            if (mapJson.HasField("herodestination"))
            {
                mapData.heroDestination = GetCellPosByWorldViewPos(mapJson["herodestination"]);
                // Must run after heroDestination is assigned, since it looks up the cell at that
                // position.
                SetDestination();
            }
            if (mapJson.HasField("portalposition"))
                mapData.portalPos = GetCellPosByWorldViewPos(mapJson["portalposition"]);
            mapData.mapModelAddress = mapJson["model_address"].str;
        }

        // 轉換json格子資料
        private MapCellData GetCellData(JSONObject cellJson)
        {
            MapCellData cellData = new MapCellData(GetCellPosByWorldViewPos(cellJson["pos"]));
            // Missing rot, wave and order default to 0, and a missing trigger casts 0 to
            // CellTriggerType. Names are uppercased before Enum.Parse, so "enemyspawn" matches
            // ENEMYSPAWN, while an unknown name throws.
            cellData.SetCellAngle(cellJson.HasField("rot") ? (int)cellJson["rot"].f : 0);
            cellData.SetCellType((MapCellType)Enum.Parse(typeof(MapCellType), cellJson["type"].str.ToUpper()));
            cellData.SetTrigger((CellTriggerType)(cellJson.HasField("trigger") ? Enum.Parse(typeof(CellTriggerType), cellJson["trigger"].str.ToUpper()) : 0),
                                cellJson.HasField("wave") ? (int)cellJson["wave"].f : 0,
                                cellJson.HasField("order") ? (int)cellJson["order"].f : 0);
            return cellData;
        }
        // 設定阻擋格子
        private void SetObstacleCell(JSONObject obstacleJSON)
        {
            // Each obstacle is one number holding a flat row-major index with lengthZ columns:
            // index 23 with lengthZ 10 gives X 2, Z 3.
            MapCellData cellData = new MapCellData((int)obstacleJSON.f / mapData.lengthZ, (int)obstacleJSON.f % mapData.lengthZ);
            cellData.SetCellType(MapCellType.OBSTACLE);
            cellData.SetTrigger(CellTriggerType.NONE, 0, 0);
            mapData.mapBoard[cellData.X, cellData.Z] = cellData;
        }

        private void SetDestination()
        {
            mapData.GetCell(mapData.heroDestination).SetTrigger(CellTriggerType.DESTINATION, 0, 0);
        }

        private void GetCameraConfig(int camConfigID)
        {
        }

        private CellPos GetCellPosByWorldViewPos(JSONObject posJSON)
        {
            // Adds the map offsets so negative world coordinates shift toward valid cells; for
            // example x -4.5 with offsetX 5 gives 0.5, passed to CellPos as a float.
            return new CellPos(posJSON["x"].f + mapData.offsetX, posJSON["z"].f + mapData.offsetZ);
        }
    }
}
