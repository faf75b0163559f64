/*
 * Plays a two-phase progress bar animation for an enhancement attempt. Play starts a coroutine
 * that runs the processing phase and then the success or failure phase, while Update drives the
 * bar from each phase's curve, range and duration. When the result phase ends, the coroutine shows
 * the result sprite and marker, plays particles on success and replays every tween. After 0.2
 * seconds it dispatches the progress-done and hide-input-block signals.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using rot.main.signals;
using drataTo.Networking.Command.Response;
using rot.main.datamanager;
using System.Linq;
using Logger = drataTo.Logger.Logger;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	public class EnhanceProgressBarView : View
	{
		/// <summary>
		/// Settings for one phase: curve shape, length in seconds, bar start and end values, and
		/// foreground sprite name.
		/// </summary>
		[Serializable]
		public class EnhanceProgressData
		{
			public AnimationCurve curve;
			public float duration;
			public float from;
			public float to;
			public string sprite;
		}

		public UIProgressBar progressBar;
		public UISprite foreground;
		public GameObject objSuccess;
		public GameObject objFail;

		public EnhanceProgressData processData;
		public EnhanceProgressData successData;
		public EnhanceProgressData failureData;

		private EnhanceProgressData curData;
		/// <summary>
		/// Elapsed time in the current phase, reset by SetData; this is not the phase length.
		/// </summary>
		private float duration;
		private ParticleSystem[] fx;
        UITweener[] tweeners;
        public EnhanceProgressBarView() { }

		protected override void Awake()
		{
			base.Awake();

			// Inactive children are included, so hidden effects and tweens are also found.
			fx = GetComponentsInChildren<ParticleSystem>(true);
            tweeners = GetComponentsInChildren<UITweener>(true);
        }

		void Start () 
		{
			progressBar.value = 0;

			NGUITools.SetActive(objSuccess, false);
			NGUITools.SetActive(objFail, false);
		}
		
		void Update()
		{
			if (curData != null)
			{
				// A phase with zero duration leaves the bar where it was, and its WaitForSeconds
				// then waits only about a frame.
				if (curData.duration > 0)
				{
					duration += Time.deltaTime;

					float range = curData.to - curData.from;
					// The curve input is elapsed time over length; with from 0.2, to 1 and a curve
					// value of 0.5, the bar is 0.2 + 0.5 * 0.8 = 0.6.
					progressBar.value = curData.curve.Evaluate(duration / curData.duration) * range + curData.from;
				}
			}
		}

		public void Play(bool success)
		{
			StartCoroutine(Process(success));
		}

		private IEnumerator Process(bool success)
		{
			SetData(processData);

			NGUITools.SetActive(objSuccess, false);
			NGUITools.SetActive(objFail, false);

			// The processing sprite is set now; the result sprite is set only after the result
			// phase.
			foreground.spriteName = curData.sprite;

			SoundManager.Get().PlaySfx(UISfx.SFX_ENHANCE_EQUIPMENT_PROCESSING);

			// Waits for the phase length, so the curve has run about once before the next SetData.
			yield return new WaitForSeconds(curData.duration);

			SetData(success ? successData : failureData);

			SoundManager.Get().PlaySfx(success ? UISfx.SFX_ENHANCE_EQUIPMENT_SUCCESS : UISfx.SFX_ENHANCE_EQUIPMENT_FAIL);

			yield return new WaitForSeconds(curData.duration);

			foreground.spriteName = curData.sprite;

			NGUITools.SetActive(objSuccess, success);
			NGUITools.SetActive(objFail, !success);

			PlayFx(success);
            PlayTween();

			// Clearing the data stops Update from moving the bar, which stays at its last value.
			SetData(null);

			yield return new WaitForSeconds(0.2f);

			Service.Get<SignalManager>().onEnhanceProgressDoneSignal.Dispatch();
			Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
        }

		private void SetData(EnhanceProgressData data)
		{
			curData = data;
			duration = 0;
		}

		private void PlayFx(bool success)
		{
			// No particles play on failure, but the tweens still replay.
			if (!success)
				return;
			
			for (int i = 0; i < fx.Length; i++)
			{
				fx[i].Play();
            }
        }

        private void PlayTween()
        {
            for(int i = 0; i < tweeners.Length; i++)
            {
                // Resetting before playing makes each tween restart from its beginning even after
                // an earlier run.
                tweeners[i].ResetToBeginning();
                tweeners[i].PlayForward();
            }
        }
	}
}
