using System.Collections.Generic;
using System.IO;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.utils;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
    // Writes the blackboard's MapData as the map file that LoadMapCmd reads back: Resources/Config/Maps/<mapName>.json
    // under the application's data folder (the game's Assets/Resources in the editor).
    public class SaveMapCmd : Command
    {
        private MapData mapData;

        public override void Execute()
        {
            mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
            string folder = Path.Combine(Application.dataPath, "Resources/Config/Maps");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, mapData.mapName + ".json");
            Service.Get<ISerialization>().Serialize(GetMapJson(), path);
            DLog.Log("Map saved: " + path);
        }

        private Dictionary<string, object> GetMapJson()
        {
            var map = new Dictionary<string, object>();
            map["lengthx"] = mapData.lengthX;
            map["lengthz"] = mapData.lengthZ;
            map["offsetx"] = mapData.offsetX;
            map["offsetz"] = mapData.offsetZ;
            if (mapData.heroSpawnPos != null)
                map["herospawnposition"] = GetWorldViewPosJson(mapData.heroSpawnPos);
            if (mapData.heroDestination != null)
                map["herodestination"] = GetWorldViewPosJson(mapData.heroDestination);
            if (mapData.portalPos != null)
                map["portalposition"] = GetWorldViewPosJson(mapData.portalPos);
            map["model_address"] = mapData.mapModelAddress ?? "";

            var objects = new List<object>();
            var obstacles = new List<int>();
            for (int x = 0; x < mapData.lengthX; x++)
            {
                for (int z = 0; z < mapData.lengthZ; z++)
                {
                    MapCellData cellData = mapData.GetCellByXZ(x, z);
                    if (cellData.Type == MapCellType.OBSTACLE)
                        obstacles.Add(x * mapData.lengthZ + z);
                    else if (cellData.Type == MapCellType.TRIGGER || cellData.Type == MapCellType.ENEMYSPAWN)
                        objects.Add(GetCellJson(cellData));
                }
            }
            map["objects"] = objects;
            map["obstacles"] = obstacles;
            return map;
        }

        private Dictionary<string, object> GetCellJson(MapCellData cellData)
        {
            var cell = new Dictionary<string, object>();
            cell["pos"] = GetWorldViewPosJson(new CellPos(cellData.X, cellData.Z));
            cell["rot"] = cellData.AngleY;
            cell["type"] = cellData.Type.ToString().ToLower();
            cell["trigger"] = cellData.TriggerType.ToString().ToLower();
            cell["wave"] = cellData.TriggerWave;
            cell["order"] = cellData.CellIndex;
            return cell;
        }

        private Dictionary<string, object> GetWorldViewPosJson(CellPos pos)
        {
            Vector3 worldViewPos = mapData.GetWorldViewPos(pos);
            var json = new Dictionary<string, object>();
            json["x"] = worldViewPos.x;
            json["z"] = worldViewPos.z;
            return json;
        }
    }
}
