using System.Collections.Generic;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.datamanager;

// A team battle (arena, mines, crusade): the map read by LoadMapCmd and both teams of the start parameter; no mobs.
public class PvPLoadMapAndCharacterCmd : AbsLoadMapAndCharacterCmd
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
		return new List<MobSpawnInfo>();
	}

	protected override List<AbstractTeamDataManager> TeamDataManagers()
	{
		List<AbstractTeamDataManager> result = new List<AbstractTeamDataManager>();
		rot.main.parameter.StartPvPParameter start = Service.Get<GameStaticData>().startPvPParameter;
		if (start != null)
		{
			result.Add(start.myTeamDataManager);
			result.Add(start.enemyTeamDataManager);
		}
		return result;
	}
}
