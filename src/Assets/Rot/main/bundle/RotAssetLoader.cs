using System.Collections.Generic;
using UnityEngine;
using drataTo.Assets;

// Loads the game's assets by their path under Resources. Made once at start-up, it registers itself as a service.
public class RotAssetLoader
{
	public RotAssetLoader()
	{
		Service.Set<RotAssetLoader>(this);
	}

	public T Load<T>(string path) where T : Object
	{
		return Resources.Load<T>(path);
	}

	public void Load(RotAssetRequest request)
	{
		Object asset = LoadAsset(request.assetName, request.assetType);
		if (asset != null)
		{
			if (request.onSuccess != null)
			{
				request.onSuccess(asset, null);
			}
		}
		else if (request.onFailure != null)
		{
			request.onFailure(null);
		}
	}

	public void Load(List<RotAssetRequest> requests, AssetsCompleteDelegate onComplete, object cookie)
	{
		for (int i = 0; i < requests.Count; i++)
		{
			Load(requests[i]);
		}
		if (onComplete != null)
		{
			onComplete(cookie);
		}
	}

	public void Load(List<RotAssetRequest> requests, nFury.Assets.AssetsCompleteDelegate onComplete, object cookie)
	{
		Load(requests, onComplete == null ? null : new AssetsCompleteDelegate(onComplete), cookie);
	}

	public void UnLoadAllBundle()
	{
		Resources.UnloadUnusedAssets();
	}

	// Loads finish as they are asked for, so nothing waits in a queue.
	public void ClearQueue()
	{
	}

	static Object LoadAsset(string path, RotAssetType type)
	{
		switch (type)
		{
			case RotAssetType.Texture:
				return Resources.Load<Texture>(path);
			case RotAssetType.Sound:
				return Resources.Load<AudioClip>(path);
			default:
				return Resources.Load<GameObject>(path);
		}
	}
}
