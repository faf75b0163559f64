using System;
using System.Collections.Generic;
using drataTo.Assets;
using UnityEngine;

// Utils: the 3D models of popups (a hero turning in its frame), battle models, maps, effects and the asset data
// that names them for the loader (Resources path, and the bundle the published build packs them in).
public static partial class Utils
{
	private const string BUNDLE_SUFFIX = ".android.unity3d";

	public class LoadedPrefabEffectData
	{
		public string path;
		public GameObject prefab;
	}

	private static readonly Dictionary<string, LoadedPrefabEffectData> loadedEffects = new Dictionary<string, LoadedPrefabEffectData>();

	public static LoadedPrefabEffectData LoadPrefabEffect(string path)
	{
		LoadedPrefabEffectData loaded;
		if (!loadedEffects.TryGetValue(path, out loaded) || loaded.prefab == null)
		{
			loaded = new LoadedPrefabEffectData();
			loaded.path = path;
			loaded.prefab = Resources.Load<GameObject>(path);
			loadedEffects[path] = loaded;
		}
		return loaded;
	}

	public static void LoadPrefabEffect(string path, Action<GameObject> onLoaded)
	{
		LoadedPrefabEffectData loaded = LoadPrefabEffect(path);
		if (onLoaded != null && loaded.prefab != null)
		{
			onLoaded(loaded.prefab);
		}
	}

	public static ModelAssetData GetMapModelAssetData(string modelAddress)
	{
		return NewAssetData(modelAddress, "MapModels/");
	}

	public static ModelAssetData GetTextureAssetData(string texturePath)
	{
		return NewAssetData(texturePath, "Textures/");
	}

	// The loader fills in the atlas name; the bundle is the dynamic atlases'.
	public static ModelAssetData GetAtlasDynamicAssetData()
	{
		ModelAssetData data = new ModelAssetData();
		data.bundleName = "AtlasDynamic/atlas" + BUNDLE_SUFFIX;
		return data;
	}

	private static ModelAssetData NewAssetData(string assetName, string bundleFolder)
	{
		ModelAssetData data = new ModelAssetData();
		data.assetName = assetName;
		string name = string.IsNullOrEmpty(assetName) ? string.Empty : assetName.Substring(assetName.LastIndexOf('/') + 1);
		data.bundleName = bundleFolder + name.Replace(" ", string.Empty).ToLower() + BUNDLE_SUFFIX;
		return data;
	}

	// A hero's battle model, for its pool.
	public static void LoadInGameModel(HeroData heroData, AssetSuccessDelegate onLoaded)
	{
		UniversalAssetLoader.Instance.LoadGameObject(heroData, onLoaded, null);
	}

	public static void ClearModel(GameObject modelRoot)
	{
		if (modelRoot == null)
		{
			return;
		}
		for (int i = modelRoot.transform.childCount - 1; i >= 0; i--)
		{
			GameObject.Destroy(modelRoot.transform.GetChild(i).gameObject);
		}
	}

	public static void LoadModelReview(HeroData heroData, GameObject anchor, GameObject modelRoot)
	{
		LoadModelReview(heroData, anchor, modelRoot, null, 1f, false, -1f, false);
	}

	public static void LoadModelReview(HeroData heroData, GameObject anchor, GameObject modelRoot, ModelPreviewCollider collider)
	{
		LoadModelReview(heroData, anchor, modelRoot, collider, 1f, false, -1f, false);
	}

	public static void LoadModelReview(HeroData heroData, GameObject anchor, GameObject modelRoot, ModelPreviewCollider collider, float scale)
	{
		LoadModelReview(heroData, anchor, modelRoot, collider, scale, false, -1f, false);
	}

	public static void LoadModelReview(HeroData heroData, GameObject anchor, GameObject modelRoot, ModelPreviewCollider collider, float scale, bool playShowAnimation)
	{
		LoadModelReview(heroData, anchor, modelRoot, collider, scale, playShowAnimation, -1f, false);
	}

	// Shows a hero's model in a popup: the model root's old model goes, the hero's model stands under the root at the
	// anchor's place and scale (and at the given depth before the camera when it is not negative), with a box to turn
	// it by dragging when a collider is given. The model plays its show animation when asked; keepRootPlace leaves the
	// root where it stands (it was placed before).
	public static void LoadModelReview(HeroData heroData, GameObject anchor, GameObject modelRoot, ModelPreviewCollider collider, float scale, bool playShowAnimation, float depth, bool keepRootPlace)
	{
		if (heroData == null || modelRoot == null)
		{
			return;
		}
		ClearModel(modelRoot);
		if (!keepRootPlace && anchor != null)
		{
			AnchorUIAndModelPosition(anchor, modelRoot, 1f);
		}
		if (depth >= 0f)
		{
			Vector3 p = modelRoot.transform.localPosition;
			modelRoot.transform.localPosition = new Vector3(p.x, p.y, depth);
		}
		int heroId = heroData.heroID;
		UniversalAssetLoader.Instance.LoadGameObject(heroData, delegate(object asset, object cookie)
		{
			GameObject prefab = asset as GameObject;
			if (prefab == null || modelRoot == null || heroData.heroID != heroId)
			{
				return;
			}
			GameObject model = NGUITools.AddChild(modelRoot, prefab);
			model.transform.localScale = Vector3.one * scale;
			model.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
			if (collider != null)
			{
				// The engine stand-in's BoxCollider keeps no centre and size; the box only catches the drags.
				model.AddComponent<BoxCollider>();
			}
			Animation animation = model.GetComponentInChildren<Animation>();
			if (playShowAnimation && animation != null)
			{
				animation.Play("show");
			}
		}, null);
	}

	// The preview cameras stand in the scene by the name of their kind.
	public static void ActiveModelPreviewCamera(ModelCameraType type, bool active)
	{
		GameObject camera = GameObject.Find(type.ToString());
		if (camera != null)
		{
			camera.SetActive(active);
		}
	}
}
