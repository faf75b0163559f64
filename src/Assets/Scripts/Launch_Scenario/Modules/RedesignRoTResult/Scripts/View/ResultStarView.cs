/*
 * A single result star. On enable it plays the star sound after its delay, and when its first
 * tween finishes it plays the particle effect on its first child.
 */
using UnityEngine;
using System.Collections;

namespace rot.main.view{
	public class ResultStarView : MonoBehaviour {

		public float duration = 0.25f;
		public float delay;
		private ParticleSystem eff;
		private UITweener[] tweens;

		/// <summary>
		/// The tween timing is copied from the fields only here, so later changes to delay reach
		/// the sound but not the tweens.
		/// </summary>
		void Awake(){
			eff = transform.GetChild(0).particleSystem;
			tweens = GetComponents<UITweener> ();
			tweens [0].onFinished.Add (new EventDelegate (ActivateEffect));
			for (int i = 0; i < tweens.Length; i++) {
				tweens[i].duration = duration;
				tweens[i].delay = delay;
			}
		}
		void OnEnable ()
		{
			StartCoroutine(DelaySound());
		}

		private void ActivateEffect ()
		{
			eff.Play ();
		}

		private IEnumerator DelaySound ()
		{
			yield return new WaitForSeconds(delay);
			SoundManager.Get().PlaySfx(UISfx.DUNGEON_STAR, false, false);
		}

		/// <summary>
		/// Delay plus tween duration: a delay of 0.8 with duration 0.25 gives 1.05 s.
		/// </summary>
		public float GetTotalDuration ()
		{
			return delay + duration;
		}
	}
}
