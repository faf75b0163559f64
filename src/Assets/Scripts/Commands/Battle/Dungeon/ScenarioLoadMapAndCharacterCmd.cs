using System.Collections.Generic;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.datamanager;

// A dungeon battle (scenario, daily boss, defense, guild boss): the map read by LoadMapCmd, the dungeon team and the dungeon's mobs.
public class ScenarioLoadMapAndCharacterCmd : AbsLoadMapAndCharacterCmd
{
	protected override ModelAssetData MapModelAssetData()
	{
		MapData mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
		if (mapData == null || string.IsNullOrEmpty(mapData.mapModelAddress))
			return null;
		return Utils.GetMapModelAssetData(mapData.mapModelAddress);
	}

	protected override List<MobSpawnInfo> MobSpawnInfos()
	{
		DungeonData dungeonData = Service.Get<DungeonData>();
		if (dungeonData == null || dungeonData.mobSpawns == null)
			return new List<MobSpawnInfo>();
		return new List<MobSpawnInfo>(dungeonData.mobSpawns);
	}

	protected override List<AbstractTeamDataManager> TeamDataManagers()
	{
		List<AbstractTeamDataManager> result = new List<AbstractTeamDataManager>();
		result.Add(Service.Get<GameStaticData>().dungeonTeamDataManager);
		return result;
	}
}
