/*
 * Animates a hero's level and experience bar from a stored start to a final value. SetStartExp
 * records and displays the start. SetFinalExp records the end and, if the object is active and
 * something changed, starts RaiseLevel. For each gained level, RaiseLevel fills the bar to 0.99,
 * resets it, and plays sound, tweens and particles. It then fills to the final fraction through
 * RaiseExp.
 */
using UnityEngine;
using System.Collections;

public class HeroLvBarView : MonoBehaviour
{
	/// <summary>
	/// Interval in seconds between bar fill steps.
	/// </summary>
	private const float TWEEN_DELTA_TIME = 0.02f;
	private const int MAX_LEVEL = 30;

	public UILabel levelLb;
	public UILabel expLb;
	public UISlider expBar;
	public GameObject lvUpEff;
	private ParticleSystem psEffect;
	public float duration;
	private UITweener[] lvUpTweens;

	private int startLv;
	private int finalLv;
	private float startExpPercent;
	private float finalExpPercent;

	private void Awake ()
	{
		lvUpTweens = lvUpEff.GetComponents<UITweener> ();
		for (int i = 0; i < lvUpTweens.Length; i++) {
			lvUpTweens [i].ResetToBeginning ();
			lvUpTweens [i].enabled = false;
		}
	}

	public void SetStartExp (int lv, float expPercent)
	{
		startLv = lv;
		startExpPercent = expPercent;
		ShowLevel (lv);
		ShowExp (expPercent);
	}

	public void SetFinalExp (int lv, float expPercent)
	{
		finalLv = lv;
		finalExpPercent = expPercent;
		// While the object is inactive nothing animates, and this class does not start the
		// animation again later.
		if (NGUITools.GetActive (gameObject)) {
			if (finalLv != startLv || finalExpPercent != startExpPercent) {
				StartCoroutine (RaiseLevel (startLv, finalLv));
			}
		}
	}

	public void SetParticleEffect (ParticleSystem ps)
	{
		psEffect = ps;
	}

	private void ShowLevel (int lv)
	{
		levelLb.text = lv.ToString ();
	}

	private void ShowExp (float expPercent)
	{
		expBar.value = expPercent;
		// The label truncates to a whole percent, so 0.456 shows 45%.
		expLb.text = ((int)(expPercent * 100)).ToString () + "%";
	}

	private IEnumerator RaiseLevel (int from, int to)
	{
		int level = from;
		float exp = startExpPercent;
		DLog.Log ("from: " + from + " -  to: " + to + " finalExp: " + finalExpPercent);
		while (level < to) {
			yield return StartCoroutine (RaiseExp (exp, 0.99f, duration));
			level++;
			SoundManager.Get().PlaySfx(UISfx.DUNGEON_LEVELUP, false, false);
			exp = 0;
			ShowLevel (level);
			PlayTweenEffects ();
			psEffect.Play ();
		}
		// At level 30 the bar is shown full instead of being filled.
		if (level == MAX_LEVEL) {
			ShowExp (1);
		} else if (finalExpPercent >= 0) {
			// The fill time scales with the distance covered: with duration 1, going from 0 to 0.6
			// takes 0.6 s.
			StartCoroutine (RaiseExp (exp, finalExpPercent, (finalExpPercent - exp) * duration));
		}
	}

	private IEnumerator RaiseExp (float from, float to, float duration)
	{
		float value = from;
		// Over 0.5 s there are 25 steps of 0.02 s, so filling from 0.2 to 0.99 adds 0.0316 per
		// step. After the loop the value is set exactly to the target.
		float delta = (to - from) / (duration / TWEEN_DELTA_TIME);
		while (value < to) {
			yield return new WaitForSeconds (TWEEN_DELTA_TIME);
			value += delta;
			ShowExp (value);
		}
		value = to;
		ShowExp (value);
	}

	private void PlayTweenEffects ()
	{
		for (int i = 0; i < lvUpTweens.Length; i++) {
			lvUpTweens [i].ResetToBeginning ();
			lvUpTweens [i].PlayForward ();
		}
	}
}
