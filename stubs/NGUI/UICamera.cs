// Stand-in for the NGUI UI plug-in: UICamera (no input; the host or tests raise clicks and presses with Click/Press/Notify) and UIEventListener.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public class MouseOrTouch
	{
		public Vector2 pos;
		public GameObject current;
		public GameObject pressed;
	}

	public static List<UICamera> list = new List<UICamera>();
	public static VoidDelegate onClick;
	public static Camera currentCamera;
	public static RaycastHit lastHit;
	public static MouseOrTouch currentTouch;
	public static GameObject hoveredObject;

	public Camera cachedCamera { get { return GetComponent<Camera>(); } }

	void Awake() { if (!list.Contains(this)) list.Add(this); }

	void OnDestroy() { list.Remove(this); }

	public static UICamera FindCameraForLayer(int layer)
	{
		list.RemoveAll(c => c == null);
		for (int i = 0; i < list.Count; i++)
		{
			Camera cam = list[i].cachedCamera;
			if (cam != null && (cam.cullingMask & (1 << layer)) != 0) return list[i];
		}
		Camera found = NGUITools.FindCameraForLayer(layer);
		if (found == null) return null;
		UICamera uc = found.GetComponent<UICamera>();
		if (uc == null) uc = found.gameObject.AddComponent<UICamera>();
		if (!list.Contains(uc)) list.Add(uc);
		return uc;
	}

	static void Begin(GameObject go)
	{
		currentCamera = NGUITools.FindCameraForLayer(go.layer);
		Vector2 pos = Vector2.zero;
		if (currentCamera != null)
		{
			Vector3 sp = currentCamera.WorldToScreenPoint(go.transform.position);
			pos = new Vector2(sp.x, sp.y);
		}
		currentTouch = new MouseOrTouch { pos = pos, current = go, pressed = go };
		hoveredObject = go;
	}

	// A tap on go: the global onClick handler, then OnClick() on go's scripts. False when go is missing or hidden.
	public static bool Click(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return false;
		Begin(go);
		if (onClick != null) onClick(go);
		Notify(go, "OnClick", null);
		currentTouch = null;
		return true;
	}

	// A finger going down (true) or up (false) on go.
	public static bool Press(GameObject go, bool pressed)
	{
		if (go == null || !go.activeInHierarchy) return false;
		Begin(go);
		Notify(go, "OnPress", pressed);
		if (!pressed) currentTouch = null;
		return true;
	}

	// Calls the method funcName (no argument, or the one given) on every script of go, as NGUI does through SendMessage.
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj);
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public bool Enable = true;

	public void OnClick() { if (Enable && onClick != null) onClick(gameObject); }

	public void OnPress(bool isPressed) { if (Enable && onPress != null) onPress(gameObject, isPressed); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}
