using UnityEngine;

namespace rot.utils
{
	// A character model's parts looked up once (its skinned mesh and pivot), and the looks a battle puts on it:
	// material, a scale that eases to its target, and a short flash in the hitter's element colour.
	public class CharacterObjectCaching : MonoBehaviour
	{
		const float FLASH_TIME = 0.1f;

		public SkinnedMeshRenderer skin;
		public Transform pivot;

		Vector3 baseScale = Vector3.one;
		float scaleFrom = 1f;
		float scaleTo = 1f;
		float scaleTime;
		float scaleDuration;

		Color flashBack;
		float flashLeft;

		public void Init()
		{
			baseScale = transform.localScale;
			Transform found = transform.Find("pivot");
			pivot = found != null ? found : transform;
		}

		public void SetMaterial(Material mat, bool reapplyColor)
		{
			if (skin == null || mat == null)
				return;
			Color color = skin.material != null ? skin.material.color : Color.white;
			skin.material = mat;
			if (reapplyColor)
				mat.color = color;
		}

		// duration <= 0: at once; otherwise the scale moves to its target over duration seconds.
		public void SetScale(float scale, float duration)
		{
			scaleFrom = CurrentScale();
			scaleTo = scale;
			scaleDuration = duration;
			scaleTime = 0f;
			if (duration <= 0f)
				ApplyScale(scale);
		}

		public void SetHitFlash(HeroRoleType dealerType)
		{
			if (skin == null || skin.material == null)
				return;
			if (flashLeft <= 0f)
				flashBack = skin.material.color;
			skin.material.color = FlashColor(dealerType);
			flashLeft = FLASH_TIME;
		}

		// The leader is picked by touch: it needs a collider.
		public void SetupCollider()
		{
			if (GetComponent<Collider>() == null)
				gameObject.AddComponent<BoxCollider>();
		}

		void Update()
		{
			float dt = Time.deltaTime;
			if (scaleDuration > 0f && scaleTime < scaleDuration)
			{
				scaleTime += dt;
				ApplyScale(Mathf.Lerp(scaleFrom, scaleTo, Mathf.Clamp01(scaleTime / scaleDuration)));
			}
			if (flashLeft > 0f)
			{
				flashLeft -= dt;
				if (flashLeft <= 0f && skin != null && skin.material != null)
					skin.material.color = flashBack;
			}
		}

		float CurrentScale()
		{
			return baseScale.x != 0f ? transform.localScale.x / baseScale.x : 1f;
		}

		void ApplyScale(float scale)
		{
			transform.localScale = baseScale * scale;
		}

		static Color FlashColor(HeroRoleType type)
		{
			switch (type)
			{
				case HeroRoleType.Fire: return new Color(1f, 0.3f, 0.3f, 1f);
				case HeroRoleType.Nature: return new Color(0.4f, 1f, 0.4f, 1f);
				case HeroRoleType.Water: return new Color(0.4f, 0.6f, 1f, 1f);
				case HeroRoleType.Light: return new Color(1f, 1f, 0.5f, 1f);
				case HeroRoleType.Dark: return new Color(0.7f, 0.4f, 1f, 1f);
				default: return Color.white;
			}
		}
	}
}
