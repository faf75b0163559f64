/*
 * Plays the intro logo and then loads MainContext additively. Awake loads a language-specific
 * prefab, parents it under logoCamera and prepares a disabled scale tween. OnEnable starts two
 * coroutines through RotCoroutiner: delayed music, and ShowLogo. ShowLogo projects the UI anchor
 * into logoCamera space at depth 15 and moves the logo there. It also fades the mask and shrinks
 * the logo to half size, and loading starts when the move tween finishes.
 */
using System;
using System.Collections;
using drataTo.Utils.Core;
using UnityEngine;

public class IntroController : MonoBehaviour
{
	public TweenAlpha tweenMask;
	public GameObject logoAnchorInCamera2d;
	public Camera uiCamera;
	public Camera logoCamera;

	const float DELAY_ACTIVE_LOGO = 0.2f;
	const float LOGIN_EFFECT_DURATION = 1f;
	const float DELAY_TWEEN_LOGO = 2.5f;

	TweenScale tweenScale;
	TweenPosition tweenLogo;

	#region Mono
	void Awake ()
	{
		GameObject go = Resources.Load<GameObject> (GetIntroPath());

		GameObject intro3d = NGUITools.AddChild (logoCamera.gameObject, go);
		// NGUITools.AddChild resets the local transform, so the prefab's position, rotation and
		// scale are copied back.
		intro3d.transform.localPosition = go.transform.localPosition;
		intro3d.transform.eulerAngles = go.transform.eulerAngles;
		intro3d.transform.localScale = go.transform.localScale;

		intro3d.layer = logoCamera.gameObject.layer;
		// Applies the logo camera's layer to every child, so the whole intro renders on that
		// camera.
		NGUITools.SetChildLayer (intro3d.transform, intro3d.layer);

		tweenLogo = intro3d.GetComponent<TweenPosition> ();
		// TweenScale.Begin starts the tween at once, so its timing is set and the tween is
		// disabled until ShowLogo calls PlayForward.
		tweenScale = TweenScale.Begin (tweenLogo.gameObject, LOGIN_EFFECT_DURATION, new Vector3 (.5f, .5f, .5f));
		tweenScale.delay = DELAY_TWEEN_LOGO;
		tweenScale.duration = LOGIN_EFFECT_DURATION;
		tweenScale.enabled = false;
	}

	void OnEnable() {
		StartIntro ();
	}
	#endregion

	public void StartIntro() {
		RotCoroutiner.StartCoroutine (DelayPlaySound ());
		RotCoroutiner.StartCoroutine (ShowLogo ());
	}


	IEnumerator ShowLogo() {
		// Waits one frame before reading camera and anchor positions.
		yield return null;

		Vector3 viewport = uiCamera.WorldToViewportPoint (logoAnchorInCamera2d.transform.position);
		// ViewportToWorldPoint uses z as the distance from logoCamera; the same 15 is reused as
		// the tween target's z.
		viewport.z = 15f;
		Vector3 worlport = logoCamera.ViewportToWorldPoint (viewport);

		if(PlayIntro()) {
			// Timing: the logo activates at 0.2 s, and the three tweens wait 2.5 s more and run
			// for 1 s, so MainContext starts loading about 3.7 s after StartIntro.
			yield return new WaitForSeconds (DELAY_ACTIVE_LOGO);

			NGUITools.SetActiveSelf (tweenLogo.gameObject, true);
			// Clearing first stops a repeated StartIntro from stacking several MainContext loads
			// on one tween.
			tweenLogo.onFinished.Clear ();
			tweenLogo.onFinished.Add (new EventDelegate (delegate() {
				Application.LoadLevelAdditiveAsync ("MainContext");
			}));
			tweenLogo.to = new Vector3 (worlport.x, worlport.y, 15f);
			tweenLogo.duration = LOGIN_EFFECT_DURATION;
			tweenLogo.delay = DELAY_TWEEN_LOGO;
			tweenLogo.PlayForward ();

			tweenMask.duration = LOGIN_EFFECT_DURATION;
			tweenMask.delay = DELAY_TWEEN_LOGO;
			tweenMask.PlayForward ();

			tweenScale.PlayForward();
		}
		else {
			// Places the logo at its final position, scale and mask alpha right away, with no
			// animation.
			NGUITools.SetActiveSelf (tweenLogo.gameObject, true);
			tweenLogo.transform.position = worlport;
			tweenMask.GetComponent<UITexture>().alpha = 0;
			tweenLogo.transform.localScale = new Vector3 (.5f, .5f, .5f);

			EventDelegate ed = new EventDelegate (delegate() {
				Application.LoadLevelAdditiveAsync ("MainContext");
			}); 
			// The load starts immediately here instead of waiting for a tween.
			ed.Execute();
		}
	}

	/// <summary>
	/// Simplified and Traditional Chinese both use the Taiwan intro prefab; every other language
	/// uses the default one.
	/// </summary>
	string GetIntroPath() {
		LanguageType type = Utils.GetCurrentLanguageType ();
		switch (type) {
		case LanguageType.English:
			return "Effect/Effect_UI/Intro/Intro";
		case LanguageType.SimplifiedChinese:
			return "Effect/Effect_UI/Intro_taiwan/Intro_Taiwan";
		case LanguageType.TraditionalChinese:
			return "Effect/Effect_UI/Intro_taiwan/Intro_Taiwan";
		case LanguageType.Thailand:
			return "Effect/Effect_UI/Intro/Intro";
		default:
			return "Effect/Effect_UI/Intro/Intro";
		}
	}

	IEnumerator DelayPlaySound() {
		float offset = 1.7f; // delay for seeing the logo better.
		// Waits 2.5 + 1.7 = 4.2 s, so the music begins after the logo starts moving; a failure to
		// play is only logged and does not stop the intro.
		yield return new WaitForSeconds(DELAY_TWEEN_LOGO + offset);
		try {
			SoundManager.Get ().playMusic (ScriptableObjectData.soundConfig.GetMusicPath(MusicScene.LOGIN), 1f);
		} catch (Exception e) {
			DLog.Log(e);
		}
	}

	bool PlayIntro() {
		return true;
	}
}
