using System.Collections.Generic;
using UnityEngine;

// Utils: placing, cloning and layering NGUI widgets, atlases and the run-around highlight.
public static partial class Utils
{
	private const string ATLAS_PATH = "Atlas/";
	private const string PARTICLE_RUN_AROUND_PATH = "Effect/UI/ParticleRunAroundFx";

	public static ParticleRunAroundFx SpawnParticleRunAroundFx(GameObject parent)
	{
		GameObject prefab = Resources.Load<GameObject>(PARTICLE_RUN_AROUND_PATH);
		GameObject fx;
		if (prefab != null)
		{
			fx = NGUITools.AddChild(parent, prefab);
		}
		else
		{
			fx = new GameObject();
			fx.transform.parent = parent != null ? parent.transform : null;
		}
		fx.name = "ParticleRunAroundFx";
		ParticleRunAroundFx runAround = fx.GetComponent<ParticleRunAroundFx>();
		if (runAround == null)
		{
			runAround = fx.AddComponent<ParticleRunAroundFx>();
		}
		NGUITools.SetActive(fx, false);
		return runAround;
	}

	// The atlas of that name (an atlas prefab under Resources/Atlas), or the fallback when there is none.
	public static UIAtlas GetAtlas(string spriteName, string atlasName, UIAtlas fallback)
	{
		if (string.IsNullOrEmpty(atlasName))
		{
			return fallback;
		}
		GameObject prefab = Resources.Load<GameObject>(ATLAS_PATH + atlasName);
		UIAtlas atlas = prefab != null ? prefab.GetComponent<UIAtlas>() : null;
		return atlas != null ? atlas : fallback;
	}

	public static UIAtlas GetTeamUIAtlas()
	{
		return GetAtlas(null, "TeamUI", null);
	}

	public static UIAtlas GetIconAtlas1()
	{
		return GetAtlas(null, "Icon1", null);
	}

	// Atlases load on demand: gives each sprite below the object that has none the atlas named after its sprite's
	// prefix (icon_…, quality_…).
	public static void CheckAndLoadAllAtlasInObject(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		UISprite[] sprites = go.GetComponentsInChildren<UISprite>(true);
		for (int i = 0; i < sprites.Length; i++)
		{
			UISprite sprite = sprites[i];
			if (sprite.atlas == null && !string.IsNullOrEmpty(sprite.spriteName))
			{
				int cut = sprite.spriteName.IndexOf('_');
				sprite.atlas = GetAtlas(sprite.spriteName, cut > 0 ? sprite.spriteName.Substring(0, cut) : sprite.spriteName, null);
			}
		}
	}

	// Puts the panel above every panel on screen.
	public static void ShowPanelWithNextDepth(UIPanel panel)
	{
		if (panel == null)
		{
			return;
		}
		int depth = 0;
		Object[] panels = Object.FindObjectsOfType(typeof(UIPanel));
		for (int i = 0; i < panels.Length; i++)
		{
			UIPanel other = panels[i] as UIPanel;
			if (other != null && other != panel && other.depth > depth)
			{
				depth = other.depth;
			}
		}
		panel.depth = depth + 1;
	}

	public static void SetPosition(GameObject go, GameObject target)
	{
		if (go != null && target != null)
		{
			go.transform.position = target.transform.position;
		}
	}

	// Scales the object so that it stands as large on screen as the target.
	public static void AnchorScale(GameObject go, GameObject target)
	{
		if (go == null || target == null)
		{
			return;
		}
		Vector3 parentScale = go.transform.parent != null ? go.transform.parent.lossyScale : Vector3.one;
		Vector3 targetScale = target.transform.lossyScale;
		go.transform.localScale = new Vector3(Divide(targetScale.x, parentScale.x), Divide(targetScale.y, parentScale.y), Divide(targetScale.z, parentScale.z));
	}

	private static float Divide(float a, float b)
	{
		return b != 0f ? a / b : a;
	}

	// A look-alike of the original under the parent: its widgets stay, its other scripts are removed.
	public static GameObject CloneObjectClearComponent(GameObject parent, GameObject original)
	{
		GameObject clone = NGUITools.AddChild(parent, original);
		MonoBehaviour[] scripts = clone.GetComponentsInChildren<MonoBehaviour>(true);
		for (int i = 0; i < scripts.Length; i++)
		{
			if (!(scripts[i] is UIRect) && !(scripts[i] is UITweener))
			{
				Object.Destroy(scripts[i]);
			}
		}
		AnchorScale(clone, original);
		return clone;
	}

	public static UITweener[] GetTweens(GameObject go)
	{
		return go != null ? go.GetComponentsInChildren<UITweener>(true) : new UITweener[0];
	}

	public static void PlayTweens(UITweener[] tweens, bool forward)
	{
		for (int i = 0; tweens != null && i < tweens.Length; i++)
		{
			tweens[i].ResetToBeginning();
			tweens[i].Play(forward);
		}
	}

	// Moves the widget (seen by its own UI camera) onto the point where the anchor shows on screen.
	public static void ConvertPositionCamera(Transform widget, Transform anchor)
	{
		Camera anchorCamera = NGUITools.FindCameraForLayer(anchor.gameObject.layer);
		Camera widgetCamera = NGUITools.FindCameraForLayer(widget.gameObject.layer);
		if (anchorCamera == null || widgetCamera == null)
		{
			widget.position = anchor.position;
			return;
		}
		Vector3 screen = anchorCamera.WorldToScreenPoint(anchor.position);
		Vector3 world = widgetCamera.ScreenToWorldPoint(screen);
		widget.position = new Vector3(world.x, world.y, widget.position.z);
	}

	// Puts a tooltip at a screen point, kept inside the mask: its background stays whole within the mask's width.
	public static void ToolTipAtPosition(Transform tooltip, Vector3 screenPosition, int maskWidth, int bgWidth)
	{
		Camera camera = NGUITools.FindCameraForLayer(tooltip.gameObject.layer);
		if (camera != null)
		{
			Vector3 world = camera.ScreenToWorldPoint(screenPosition);
			tooltip.position = new Vector3(world.x, world.y, tooltip.position.z);
		}
		float limit = Mathf.Max(0f, (maskWidth - bgWidth) / 2f);
		Vector3 local = tooltip.localPosition;
		tooltip.localPosition = new Vector3(Mathf.Clamp(local.x, -limit, limit), local.y, local.z);
	}

	// Puts a 3D model where its UI anchor shows, at the given scale of the anchor's size.
	public static void AnchorUIAndModelPosition(GameObject uiAnchor, GameObject model, float scale)
	{
		if (uiAnchor == null || model == null)
		{
			return;
		}
		Camera uiCamera = NGUITools.FindCameraForLayer(uiAnchor.layer);
		Camera modelCamera = NGUITools.FindCameraForLayer(model.layer);
		if (uiCamera != null && modelCamera != null && uiCamera != modelCamera)
		{
			Vector3 screen = uiCamera.WorldToScreenPoint(uiAnchor.transform.position);
			screen.z = Mathf.Abs(modelCamera.transform.position.z - model.transform.position.z);
			model.transform.position = modelCamera.ScreenToWorldPoint(screen);
		}
		else
		{
			model.transform.position = uiAnchor.transform.position;
		}
		model.transform.localScale = Vector3.one * scale;
	}

	// The first three ranks of a leaderboard show in gold, silver and bronze.
	public static string SetRankColor(UILabel label, int rank)
	{
		if (label != null)
		{
			switch (rank)
			{
				case 1: label.color = new Color(1f, 0.84f, 0f, 1f); break;
				case 2: label.color = new Color(0.75f, 0.75f, 0.75f, 1f); break;
				case 3: label.color = new Color(0.8f, 0.5f, 0.2f, 1f); break;
				default: label.color = Color.white; break;
			}
		}
		return rank > 0 ? rank.ToString() : "-";
	}

	private static readonly Dictionary<string, Texture> avatarCache = new Dictionary<string, Texture>();

	// A player's avatar: the game's own avatars by key (Resources/Avatar/<key>); a social picture (an address) and
	// an unknown key show the default avatar.
	public static void GetAvatar(string avatar, UITexture texture)
	{
		if (texture == null)
		{
			return;
		}
		string key = string.IsNullOrEmpty(avatar) || avatar.StartsWith("http") ? "default" : avatar;
		Texture image;
		if (!avatarCache.TryGetValue(key, out image))
		{
			image = Resources.Load<Texture>("Avatar/" + key);
			if (image == null && key != "default")
			{
				image = Resources.Load<Texture>("Avatar/default");
			}
			avatarCache[key] = image;
		}
		texture.mainTexture = image;
	}
}
