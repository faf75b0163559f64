using System.Collections;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The "battle starts" banner: it shows as the fight is about to start and goes after a moment.
	public class StartWarningView : View
	{
		public const float SHOW_TIME = 1.2f;

		public GameObject banner;

		internal void Init()
		{
			NGUITools.SetActive(banner, false);
		}

		internal void Play()
		{
			StopAllCoroutines();
			StartCoroutine(ShowBanner());
		}

		private IEnumerator ShowBanner()
		{
			NGUITools.SetActive(banner, true);
			UIPlayTween[] tweens = banner.GetComponentsInChildren<UIPlayTween>(true);
			for (int i = 0; i < tweens.Length; i++)
				tweens[i].Play(true);
			yield return new WaitForSeconds(SHOW_TIME);
			NGUITools.SetActive(banner, false);
		}
	}
}
