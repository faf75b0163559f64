using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;

// The leader selection scene: its map and the model of each leader the player may pick.
public class SelectHeroLoadMapAndModelCmd : AbsLoadMapAndCharacterCmd
{
	public const string MAP_PATH = "MapModels/Map3/Prefabs/combined/map_selection_2";

	protected override ModelAssetData MapModelAssetData()
	{
		return Utils.GetMapModelAssetData(MAP_PATH);
	}

	protected override List<MobSpawnInfo> MobSpawnInfos()
	{
		return new List<MobSpawnInfo>();
	}

	protected override List<AbstractTeamDataManager> TeamDataManagers()
	{
		return new List<AbstractTeamDataManager>();
	}

	protected override List<ModelAssetData> GenerateMobAssetDatas()
	{
		var result = new List<ModelAssetData>();
		var leaders = Service.Get<ConfigManager>().GetConstantConfig().leaderHeroSixGrade;
		for (int i = 0; i < leaders.Count; i++)
		{
			result.Add(Service.Get<ConfigManager>().GetHeroConfig().GetModelAssetData(leaders[i]));
		}
		return result;
	}
}
