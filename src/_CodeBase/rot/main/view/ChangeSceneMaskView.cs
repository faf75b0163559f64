using System.Collections;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The full-screen mask between two scenes of a battle: it fades in over the old scene, fades out over the new one,
	// and flashes white for a moment (a boss's fall, a big skill). Time scale does not slow it.
	public class ChangeSceneMaskView : View
	{
		public const float FLASH_TIME = 0.3f;

		public UIWidget mask;
		public Color fadeColor = Color.black;
		public Color flashColor = Color.white;

		internal void Init()
		{
			SetAlpha(0f);
			NGUITools.SetActive(mask.gameObject, false);
		}

		internal void FadeIn(float duration)
		{
			mask.color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, mask.alpha);
			Fade(1f, duration);
		}

		internal void FadeOut(float duration)
		{
			Fade(0f, duration);
		}

		internal void Flash()
		{
			mask.color = new Color(flashColor.r, flashColor.g, flashColor.b, 1f);
			NGUITools.SetActive(mask.gameObject, true);
			Fade(0f, FLASH_TIME);
		}

		private void Fade(float to, float duration)
		{
			StopAllCoroutines();
			NGUITools.SetActive(mask.gameObject, true);
			StartCoroutine(FadeTo(to, duration));
		}

		private IEnumerator FadeTo(float to, float duration)
		{
			float from = mask.alpha;
			float time = 0f;
			while (time < duration)
			{
				time += Time.unscaledDeltaTime;
				SetAlpha(Mathf.Lerp(from, to, time / duration));
				yield return null;
			}
			SetAlpha(to);
			if (to <= 0f)
				NGUITools.SetActive(mask.gameObject, false);
		}

		private void SetAlpha(float alpha)
		{
			mask.alpha = alpha;
		}
	}
}
