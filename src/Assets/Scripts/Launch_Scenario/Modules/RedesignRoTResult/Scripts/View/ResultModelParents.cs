using UnityEngine;

namespace rot.main.view
{
	// The 3D stage of the battle result (prefab GUIPrefabs/Model_Root): a place for each hero's model, the camera that
	// films them, and the effects played for a win or a loss.
	public class ResultModelParents : MonoBehaviour
	{
		public GameObject[] modelParents;
		public Camera cam;
		public GameObject winEffect;
		public GameObject loseEffect;

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		public void WinEffect()
		{
			SetEffects(true);
		}

		public void LoseEffect()
		{
			SetEffects(false);
		}

		private void SetEffects(bool win)
		{
			if (winEffect != null)
			{
				NGUITools.SetActive(winEffect, win);
			}
			if (loseEffect != null)
			{
				NGUITools.SetActive(loseEffect, !win);
			}
		}
	}
}
