using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The UI object the battle's HP bars and floating texts hang under: it becomes the HUD root of the scene
	// (HUDConfigInScene.Root), shows and hides with the interface, and lets its HUD go when the battle is left.
	public class HUDContainerView : View
	{
		internal void Init()
		{
			MonoSingleton<HUDConfigInScene>.instance.Root = transform;
		}

		internal void SetVisible(bool visible)
		{
			gameObject.SetActive(visible);
		}

		internal void Clear()
		{
			for (int i = transform.childCount - 1; i >= 0; i--)
				ObjectPool.Recycle(transform.GetChild(i).gameObject);
		}
	}
}
