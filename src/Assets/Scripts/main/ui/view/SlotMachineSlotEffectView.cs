/*
 * Plays one roulette slot's highlight effects. Awake caches the tweens under the selection and
 * final objects, and the Play methods replay them forward. The final effect's length is read from
 * its first tween.
 */
using UnityEngine;

namespace rot.main.view {
	public class SlotMachineSlotEffectView : MonoBehaviour {
		public GameObject selectionObj;
		public GameObject finalSelectObj;
		public ParticleSystem claimEffect;

		private UITweener[] selectTweens;
		private UITweener[] finalTweens;

		void Awake() {
			selectTweens = Utils.GetTweens(selectionObj);
			finalTweens = Utils.GetTweens(finalSelectObj);
		}

		public void PlaySelection() {
			Utils.PlayTweens(selectTweens, true);
		}

		public void PlayFinal() {
			Utils.PlayTweens(finalTweens, true);
		}

		public void PlayClaim() {
			claimEffect.Play();
		}

		public float GetFinalEffDuration() {
			return finalTweens[0].duration;
		}
	}
}
