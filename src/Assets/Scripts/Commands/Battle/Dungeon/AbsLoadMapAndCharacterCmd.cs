/*
 * Loads the main scene with no map model, no mob spawns and no team managers; the only assets it
 * requests are hero models.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using Logger = drataTo.Utils.Diagnostics.Logger;

public class MainSceneLoadMapAndModelCmd : AbsLoadMapAndCharacterCmd
{
    protected override ModelAssetData MapModelAssetData()
    {
        return null;
    }

    protected override List<MobSpawnInfo> MobSpawnInfos()
    {
        var result = new List<MobSpawnInfo>();

        return result;
    }

    protected override List<AbstractTeamDataManager> TeamDataManagers()
    {
        return new List<AbstractTeamDataManager>();
    }

    /// <summary>
    /// Builds one model asset entry per hero in the user's collection, looked up by hero ID in the
    /// hero config; repeated models are not merged.
    /// </summary>
    protected override List<ModelAssetData> GenerateMobAssetDatas()
    {
        var result = new List<ModelAssetData>();
        
        var heroCollectList = Service.Get<UserCollectData>();
        foreach (var heroCollectData in heroCollectList.hero)
        {
            result.Add(Service.Get<ConfigManager>().GetHeroConfig().GetModelAssetData(heroCollectData.Value.ID));
        }
        return result;
    }
}
