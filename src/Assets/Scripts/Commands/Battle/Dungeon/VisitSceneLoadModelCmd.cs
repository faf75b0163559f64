using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;

// The main scene of a visited player: the models of the heroes the visited player owns.
public class VisitSceneLoadModelCmd : AbsLoadMapAndCharacterCmd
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
		return new List<AbstractTeamDataManager>();
	}

	protected override List<ModelAssetData> GenerateMobAssetDatas()
	{
		var result = new List<ModelAssetData>();
		VisitUserParameter visit = Service.Get<GameStaticData>().visitUserParameter;
		if (visit == null || visit.userCollectData == null)
			return result;
		foreach (var heroCollectData in visit.userCollectData.hero)
		{
			result.Add(Service.Get<ConfigManager>().GetHeroConfig().GetModelAssetData(heroCollectData.Value.ID));
		}
		return result;
	}
}
