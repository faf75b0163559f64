/*
 * Runs the result title. Star views get staggered delays. SetStar shows as many stars as were
 * earned and uses the longest star animation as the title length. SetResult picks win or lose
 * sprites, decorations and wing tweens. Update counts the title length down and then dispatches
 * the title-animation-end signal through SignalManager. Init must run before SetStar.
 */
using UnityEngine;
using drataTo.Utils.Core;
namespace rot.main.view
{
	public class ResultTitleFrameView : MonoBehaviour
	{
		public UILabel timeLb;
		public UISprite titleSprite;
		public UISprite resultSprite;
		public UISprite[] wingSprite;
		public GameObject winDeco;
		public GameObject loseDeco;

		public string winSName;
		public string loseSName;
		public string suffix;

		private UITweener[] wingTween;
		private ResultStarView[] resultStarViews;
		private float animDuration;
		public void Init ()
		{
			wingTween = new UITweener[wingSprite.Length];
			for (int i = 0; i < wingTween.Length; i++) {
				wingTween[i] = wingSprite[i].GetComponent<UITweener>();
			}
			resultStarViews = GetComponentsInChildren<ResultStarView>(true);
			for (int i = 0; i < resultStarViews.Length; i ++) {
				// Stars are staggered by 0.4 s, giving 0.4, 0.8 and 1.2 for three stars.
				resultStarViews[i].delay = (i + 1) * 0.4f;
			}
			animDuration = 0;
		}

		public void SetStar (int star)
		{
			for (int i = 0; i < resultStarViews.Length; i++) {
				// Only views below the earned count are shown, but the length is the maximum over
				// all star views. With three views of 0.25 s that is 1.45 s, even for one star.
				NGUITools.SetActive(resultStarViews[i].gameObject, i < star);

				float duration = resultStarViews[i].GetTotalDuration();
				if(animDuration < duration){
					animDuration = duration;
				}
			}
		}


		public void SetResultStar (int value)
		{
			SetResult (value > 0 ? true : false);
		}

		/// <summary>
		/// Win and lose differ in the result sprite, title and wing sprites, and decorations, and
		/// only a win replays the wing tweens. The result sprite name is the configured base name
		/// plus the suffix.
		/// </summary>
		public void SetResult (bool value)
		{
			if (value) {
				resultSprite.spriteName = winSName +  suffix;
				resultSprite.MakePixelPerfect();
				ActivateWings ();
			} else {
				resultSprite.spriteName = loseSName +  suffix;
				resultSprite.MakePixelPerfect();
			}
			SetSprites (value);
			if (winDeco != null) {
				winDeco.SetActive (value);
			}
			if (loseDeco != null) {
				loseDeco.SetActive (!value);
			}
		}

		public void SetTimeLabel (string value)
		{
			timeLb.text = value;
		}

		private void SetSprites (bool value)
		{
			// For a win with suffix s, the names are "frame-victory" plus s and "wing-win".
			string titleSpriteName = "frame-" + (value ? "victory" : "lose") + suffix;
			string wingSpriteName = "wing-" + (value ? "win" : "lose");
			titleSprite.spriteName = titleSpriteName;
			for (int i = 0; i < wingSprite.Length; i++) {
				wingSprite [i].spriteName = wingSpriteName;
			}
		}

		private void ActivateWings ()
		{
			for (int i = 0; i < wingTween.Length; i++) {
				wingTween[i].ResetToBeginning();
				wingTween[i].PlayForward();
			}
		}

		void Update ()
		{
			// Counts down once. While the length is zero, as Init leaves it, nothing is dispatched
			// until SetStar sets it.
			if(animDuration > 0){
				animDuration -= Time.deltaTime;
				if(animDuration <= 0){
					OnAnimationEnd ();
				}
			}
		}

		void OnAnimationEnd ()
		{
            Service.Get<rot.main.datamanager.SignalManager>().onResultTitleAnimEndSignal.Dispatch();
		}
	}	
}
