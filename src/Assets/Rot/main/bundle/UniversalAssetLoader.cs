using System.Collections.Generic;
using drataTo.Assets;

// Loads the models that heroes, monsters and maps name in their ModelAssetData.
public class UniversalAssetLoader
{
	static UniversalAssetLoader instance;

	public static UniversalAssetLoader Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new UniversalAssetLoader();
			}
			return instance;
		}
	}

	public void LoadGameObject(HeroData heroData, AssetSuccessDelegate onSuccess, AssetFailureDelegate onFailure = null)
	{
		LoadModel(heroData.HeroModelData, onSuccess, onFailure);
	}

	public void LoadMapModel(ModelAssetData data, AssetSuccessDelegate onSuccess, AssetFailureDelegate onFailure)
	{
		LoadModel(data, onSuccess, onFailure);
	}

	public void LoadMapModel(ModelAssetData data, nFury.Assets.AssetSuccessDelegate onSuccess, nFury.Assets.AssetFailureDelegate onFailure)
	{
		LoadModel(data, onSuccess == null ? null : new AssetSuccessDelegate(onSuccess), onFailure == null ? null : new AssetFailureDelegate(onFailure));
	}

	public void PreloadGameObject(List<string> assetNames, List<string> bundleNames, AssetsCompleteDelegate onComplete)
	{
		List<RotAssetRequest> requests = new List<RotAssetRequest>();
		for (int i = 0; i < assetNames.Count; i++)
		{
			requests.Add(new RotAssetRequest(assetNames[i], i < bundleNames.Count ? bundleNames[i] : null, (AssetSuccessDelegate)null, null, RotAssetType.GameObject));
		}
		Service.Get<RotAssetLoader>().Load(requests, onComplete, null);
	}

	void LoadModel(ModelAssetData data, AssetSuccessDelegate onSuccess, AssetFailureDelegate onFailure)
	{
		Service.Get<RotAssetLoader>().Load(new RotAssetRequest(data.assetName, data.bundleName, onSuccess, onFailure, RotAssetType.GameObject));
	}
}
