using System.Collections.Generic;
using LitJson2;
using UnityEngine;

// The UI atlases that are swapped for their asset-bundle copies at start (bundle load modes): each bundle's name and
// the path of the local atlas prefab it fills. Read once from Resources/Config/AtlasDynamicConfig
// ({"atlases":[{"bundle":"...","prefab":"....prefab"}]}); none listed when there is no such file.
public static class AtlasDynamicConfig
{
	public class AtlasEntry
	{
		public string bundle = string.Empty;
		public string prefab = string.Empty;
	}

	public class AtlasList
	{
		public List<AtlasEntry> atlases = new List<AtlasEntry>();
	}

	private static AtlasList list;

	private static AtlasList Load()
	{
		if (list == null)
		{
			TextAsset asset = Resources.Load<TextAsset>("Config/AtlasDynamicConfig");
			list = asset != null && !string.IsNullOrEmpty(asset.text) ? JsonMapper.ToObject<AtlasList>(asset.text) : new AtlasList();
			if (list.atlases == null) list.atlases = new List<AtlasEntry>();
		}
		return list;
	}

	public static List<string> GetAllTextureBundle()
	{
		List<string> result = new List<string>();
		foreach (AtlasEntry entry in Load().atlases) result.Add(entry.bundle);
		return result;
	}

	public static List<string> GetAllAtlasPath()
	{
		List<string> result = new List<string>();
		foreach (AtlasEntry entry in Load().atlases) result.Add(entry.prefab);
		return result;
	}
}
