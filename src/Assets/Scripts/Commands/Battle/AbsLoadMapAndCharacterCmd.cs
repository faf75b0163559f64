using System.Collections.Generic;
using drataTo.Assets;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;
using UnityEngine;

// Loads a scene's map model and the models of every character it will show (the teams' heroes and the mobs) before
// the sequence goes on: the sequence holds until the last model has come in.
public abstract class AbsLoadMapAndCharacterCmd : Command
{
	protected abstract ModelAssetData MapModelAssetData();

	protected abstract List<MobSpawnInfo> MobSpawnInfos();

	protected abstract List<AbstractTeamDataManager> TeamDataManagers();

	public override void Execute()
	{
		List<RotAssetRequest> requests = new List<RotAssetRequest>();
		HashSet<string> asked = new HashSet<string>();

		ModelAssetData map = MapModelAssetData();
		if (map != null)
			AddRequest(requests, asked, map);

		List<ModelAssetData> models = GenerateMobAssetDatas();
		for (int i = 0; i < models.Count; i++)
			AddRequest(requests, asked, models[i]);

		if (requests.Count == 0)
			return;

		Retain();
		Service.Get<RotAssetLoader>().Load(requests, new AssetsCompleteDelegate(OnLoaded), null);
	}

	// The models to load: each team member's, then each mob's (one per kind of mob).
	protected virtual List<ModelAssetData> GenerateMobAssetDatas()
	{
		List<ModelAssetData> result = new List<ModelAssetData>();

		List<AbstractTeamDataManager> teams = TeamDataManagers();
		for (int t = 0; t < teams.Count; t++)
		{
			if (teams[t] == null)
				continue;
			List<HeroData> members = teams[t].GetListMemberData();
			for (int i = 0; i < members.Count; i++)
			{
				if (members[i] != null && members[i].HeroModelData != null)
					result.Add(members[i].HeroModelData);
			}
		}

		HashSet<int> mobIds = new HashSet<int>();
		List<MobSpawnInfo> mobs = MobSpawnInfos();
		for (int i = 0; i < mobs.Count; i++)
		{
			if (mobs[i] == null || !mobIds.Add(mobs[i].id))
				continue;
			ModelAssetData data = Service.Get<ConfigManager>().GetHeroConfig().GetModelAssetData(mobs[i].id);
			if (data != null)
				result.Add(data);
		}
		return result;
	}

	private void AddRequest(List<RotAssetRequest> requests, HashSet<string> asked, ModelAssetData data)
	{
		if (string.IsNullOrEmpty(data.assetName) || !asked.Add(data.assetName))
			return;

		AssetSuccessDelegate onDone = delegate(object asset, object cookie) { };
		AssetFailureDelegate onFailure = delegate(object cookie)
		{
			Debug.Log("Load model failure: " + data.assetName);
		};
		requests.Add(new RotAssetRequest(data.assetName, data.bundleName, onDone, onFailure, RotAssetType.GameObject));
	}

	private void OnLoaded(object cookie)
	{
		Release();
	}
}
