// Stand-in for the NGUI UI plug-in: NGUITools, helpers that act on the engine stand-in's objects.
using UnityEngine;

public static class NGUITools
{
	// A copy of prefab placed under parent with a reset local transform and the parent's layer.
	public static GameObject AddChild(this GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
	{
		GameObject child = new GameObject("Sprite");
		if (go != null)
		{
			child.transform.parent = go.transform;
			child.transform.localPosition = Vector3.zero;
			child.transform.localRotation = Quaternion.identity;
			child.transform.localScale = Vector3.one;
			child.layer = go.layer;
		}
		UISprite sprite = child.AddComponent<UISprite>();
		sprite.depth = CalculateNextDepth(go);
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		return sprite;
	}

	static int CalculateNextDepth(GameObject go)
	{
		if (go == null) return 0;
		int depth = -1;
		UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);
		for (int i = 0; i < widgets.Length; i++) depth = Mathf.Max(depth, widgets[i].depth);
		return depth + 1;
	}

	// Colliders do nothing in the stand-in.
	public static void AddWidgetCollider(GameObject go) { }

	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	public static Camera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		for (int i = 0; i < UICamera.list.Count; i++)
		{
			UICamera uc = UICamera.list[i];
			Camera cam = uc != null ? uc.cachedCamera : null;
			if (cam != null && (cam.cullingMask & mask) != 0) return cam;
		}
		Camera[] all = Camera.allCameras;
		for (int i = 0; i < all.Length; i++)
			if (all[i] != null && (all[i].cullingMask & mask) != 0) return all[i];
		// No scene camera draws that layer (scenes load empty): the main camera stands in.
		return Camera.main;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		return go != null ? FindInParents<T>(go.transform) : null;
	}

	public static T FindInParents<T>(Transform trans) where T : Component
	{
		for (Transform t = trans; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

	public static bool GetActive(Behaviour mb) { return mb != null && mb.enabled && mb.gameObject.activeInHierarchy; }

	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static void SetActiveSelf(GameObject go, bool state)
	{
		if (go != null && go.activeSelf != state) go.SetActive(state);
	}

	public static void SetLayer(GameObject go, int layer)
	{
		if (go == null) return;
		go.layer = layer;
		SetChildLayer(go.transform, layer);
	}

	public static void SetChildLayer(Transform t, int layer)
	{
		for (int i = 0; i < t.childCount; i++)
		{
			Transform child = t.GetChild(i);
			child.gameObject.layer = layer;
			SetChildLayer(child, layer);
		}
	}
}
