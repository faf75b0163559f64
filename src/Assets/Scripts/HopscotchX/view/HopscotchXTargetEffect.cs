using UnityEngine;

namespace rot.main.hopscotchX
{
	// Marks the space the avatar will stop on, then lets the move start once the mark has landed there.
	public class HopscotchXTargetEffect : MonoBehaviour
	{
		private const float TIME_SHOW = 0.5f;

		public void Show(Vector3 localPos, EventDelegate onShown)
		{
			NGUITools.SetActive(gameObject, true);
			transform.localPosition = localPos;
			transform.localScale = Vector3.one * 2f;
			TweenScale tw = TweenScale.Begin(gameObject, TIME_SHOW, Vector3.one);
			tw.ClearOnFinishedEvent();
			tw.onFinished.Add(onShown);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}
	}
}
