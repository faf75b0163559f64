/*
 * Animates the reward frame in, then staggers its reward items. Init rewinds and disables every
 * tween on this object. Show replays those tweens and gives each active RewardItemView an
 * increasing delay. Update then counts down two timers: the first starts the items' Play and the
 * second dispatches the hero-exp signal. Init must run before Show, because Show reuses the tween
 * array that Init fills.
 */
using UnityEngine;
using drataTo.Utils.Core;

namespace rot.main.view
{
	public class FrameResultContainer : strange.extensions.mediation.impl.View
	{
		public float duration = 0.25f;

		public float delayBetweenReward = 0.15f;

		private UITweener[] tweens;

		private RewardItemView[] rewardItems;

		public float delay;

		/// <summary>
		/// Both timers start at -1, which keeps Update idle until Show sets positive values.
		/// </summary>
		private float delayToShowReward = -1;

		private float durationToFinish = -1;

		public void Init ()
		{
			tweens = gameObject.GetComponents<UITweener> ();
			for (int i = 0; i < tweens.Length; i++) {
				tweens [i].duration = duration;
				tweens [i].delay = delay;
				tweens [i].ResetToBeginning ();
				tweens [i].enabled = false;
			}
		}


		public void Show ()
		{
			rewardItems = gameObject.GetComponentsInChildren<RewardItemView> (true);
			for (int i = 0; i < tweens.Length; i++) {
				tweens [i].ResetToBeginning ();
				tweens [i].PlayForward ();
			}
			int numActiveItems = 0;
			for (int i = 0; i < rewardItems.Length; i++) {
				if (!rewardItems [i].gameObject.activeInHierarchy) {
					continue;
				}
				// Only active items take a slot. With delayBetweenReward 0.15, the first three
				// active items get delays 0, 0.15 and 0.3, whatever inactive siblings lie between
				// them.
				rewardItems [i].delay = delayBetweenReward * numActiveItems;
				rewardItems [i].InitFx();
				numActiveItems++;
			}
			// With delay 0 and duration 0.25, rewards start after 0.25 s. With three active items
			// and a first-item duration of 0.5, the finish signal follows at 0.25 + 0.45 + 0.5 =
			// 1.2 s.
			delayToShowReward = delay + duration;
			durationToFinish = delayToShowReward + delayBetweenReward * numActiveItems + rewardItems [0].duration;
		}

		void Update ()
		{
			if (delayToShowReward > 0) {
				delayToShowReward -= Time.deltaTime;
				if (delayToShowReward <= 0) {
					ShowReward ();
				}
			}

			if (durationToFinish > 0) {
				durationToFinish -= Time.deltaTime;
				if (durationToFinish <= 0) {
					OnFinish ();
				}
			}
		}

		public void ShowReward ()
		{
			for (int i = 0; i < rewardItems.Length; i++) {
				rewardItems [i].Play ();
			}
		}

		public void OnFinish ()
		{
			Service.Get<rot.main.datamanager.SignalManager>().onShowResultHeroExpSignal.Dispatch();
		}
	}
}
