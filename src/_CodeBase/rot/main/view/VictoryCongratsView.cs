using System.Collections;
using UnityEngine;

namespace rot.main.view
{
	// The "victory" banner over a won battle: it plays its tweens and goes by itself after a moment, before the result.
	public class VictoryCongratsView : BasePopup
	{
		public const float SHOW_TIME = 2.5f;

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			UIPlayTween[] tweens = GetComponentsInChildren<UIPlayTween>(true);
			for (int i = 0; i < tweens.Length; i++)
				tweens[i].Play(true);
			StopAllCoroutines();
			StartCoroutine(HideLater());
		}

		private IEnumerator HideLater()
		{
			yield return new WaitForSeconds(SHOW_TIME);
			Hide();
		}
	}
}
