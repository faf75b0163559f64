using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;

// The world map: no battle map; the dungeon team's models, ready for the battle a node opens.
public class WorldMapLoadMapAndCharacterCmd : AbsLoadMapAndCharacterCmd
{
	protected override ModelAssetData MapModelAssetData()
	{
		return null;
	}

	protected override List<MobSpawnInfo> MobSpawnInfos()
	{
		return new List<MobSpawnInfo>();
	}

	protected override List<AbstractTeamDataManager> TeamDataManagers()
	{
		List<AbstractTeamDataManager> result = new List<AbstractTeamDataManager>();
		if (Service.Get<GameStaticData>().dungeonTeamDataManager != null)
			result.Add(Service.Get<GameStaticData>().dungeonTeamDataManager);
		return result;
	}
}
