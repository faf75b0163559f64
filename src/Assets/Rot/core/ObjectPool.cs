using System.Collections.Generic;
using UnityEngine;

// Keeps instances of prefabs (models, effects, HUD parts) and hands them back instead of instantiating anew.
public static class ObjectPool
{
	static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
	static readonly Dictionary<GameObject, List<GameObject>> pooled = new Dictionary<GameObject, List<GameObject>>();
	static readonly Dictionary<GameObject, GameObject> spawned = new Dictionary<GameObject, GameObject>();

	public static void CreatePool(string key, GameObject prefab, int initialSize)
	{
		if (prefab == null)
		{
			return;
		}
		prefabs[key] = prefab;
		List<GameObject> list = GetList(prefab);
		while (list.Count < initialSize)
		{
			GameObject obj = (GameObject)Object.Instantiate(prefab);
			obj.SetActive(false);
			list.Add(obj);
		}
	}

	public static bool IsPooled(string key)
	{
		return prefabs.ContainsKey(key);
	}

	public static GameObject GetPrefab(string key)
	{
		GameObject prefab;
		// a prefab destroyed since (a scene change) is loaded again
		if (!prefabs.TryGetValue(key, out prefab) || prefab == null)
		{
			prefab = Resources.Load<GameObject>(key);
			CreatePool(key, prefab, 0);
		}
		return prefab;
	}

	public static GameObject Spawn(GameObject prefab)
	{
		return Spawn(prefab, null);
	}

	public static GameObject Spawn(GameObject prefab, Transform parent)
	{
		GameObject obj = Take(prefab);
		if (obj != null)
		{
			obj.transform.parent = parent;
			obj.transform.localPosition = prefab.transform.localPosition;
			obj.transform.localRotation = prefab.transform.localRotation;
			obj.SetActive(true);
		}
		return obj;
	}

	public static GameObject Spawn(string key, Transform parent)
	{
		return Spawn(GetPrefab(key), parent);
	}

	public static GameObject SpawnEffect(string path)
	{
		GameObject prefab = GetPrefab(path);
		return prefab == null ? null : SpawnEffect(path, null, prefab.transform.position, prefab.transform.rotation);
	}

	public static GameObject SpawnEffect(string path, Vector3 position)
	{
		GameObject prefab = GetPrefab(path);
		return prefab == null ? null : SpawnEffect(path, null, position, prefab.transform.rotation);
	}

	public static GameObject SpawnEffect(string path, Transform parent)
	{
		return Spawn(GetPrefab(path), parent);
	}

	public static GameObject SpawnEffect(string path, Vector3 position, Quaternion rotation)
	{
		return SpawnEffect(path, null, position, rotation);
	}

	public static GameObject SpawnEffect(string path, Transform parent, Vector3 position, Quaternion rotation)
	{
		GameObject obj = Take(GetPrefab(path));
		if (obj != null)
		{
			obj.transform.parent = parent;
			obj.transform.position = position;
			obj.transform.rotation = rotation;
			obj.SetActive(true);
		}
		return obj;
	}

	public static void Recycle(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}
		GameObject prefab;
		if (spawned.TryGetValue(obj, out prefab))
		{
			spawned.Remove(obj);
			GetList(prefab).Add(obj);
			obj.SetActive(false);
			obj.transform.parent = null;
		}
		else
		{
			Object.Destroy(obj);
		}
	}

	public static void RecycleAll()
	{
		foreach (GameObject obj in new List<GameObject>(spawned.Keys))
		{
			Recycle(obj);
		}
	}

	static GameObject Take(GameObject prefab)
	{
		if (prefab == null)
		{
			return null;
		}
		List<GameObject> list = GetList(prefab);
		GameObject obj = null;
		while (obj == null && list.Count > 0)
		{
			obj = list[list.Count - 1];
			list.RemoveAt(list.Count - 1);
		}
		if (obj == null)
		{
			obj = (GameObject)Object.Instantiate(prefab);
		}
		spawned[obj] = prefab;
		return obj;
	}

	static List<GameObject> GetList(GameObject prefab)
	{
		List<GameObject> list;
		if (!pooled.TryGetValue(prefab, out list))
		{
			list = new List<GameObject>();
			pooled.Add(prefab, list);
		}
		return list;
	}
}
