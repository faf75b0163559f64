/*
 * Animates the player's level label and progress bar from the current experience up to a target
 * experience. PlayEffect reads the current level and fraction and computes the target ones, and
 * after a 0.2 second coroutine delay it enables Update. Update walks along the animation curve and
 * moves to the next level whenever the curve reaches 1. Once both the level and the fraction reach
 * the target, Finish snaps the bar to the target fraction and runs the callback.
 */
using UnityEngine;
using System.Collections;
using drataTo.Utils.Core;

public class RaidUserExpView : MonoBehaviour {
	private EventDelegate onFinish = null;
	private bool play = false;
	private int level;
	private float percent;
	private int levelAfter ;
	private float percentAfter;
	private float time = 0.0f;
	public UILabel lb_level;
	public UILabel lb_percent;
	public UIProgressBar progressBar;
	public AnimationCurve animationCurve;
	private float ONE_BAR_DURATION = 1.0F;
	private void Init(){
		play = false;
		level = UserTools.GetLevel(Service.Get<UserData>().exp, ref percent);
		lb_level.text = LocalizationText.LEVEL + " " + level;
		SetProgressBar(percent);
		time = GetTimeInit (percent);
	}

	public void PlayEffect(int expAfter, EventDelegate onFinish){
		Init ();
		levelAfter = UserTools.GetLevel(expAfter, ref percentAfter);
		this.onFinish = onFinish;
		RotCoroutiner.StartCoroutine (Delay ());
	}
		

	IEnumerator Delay(){
		yield return new WaitForSeconds (0.2F);
		play = true;
	}

	void Update () {
		if (play) {
			float val = animationCurve.Evaluate(time);
			time += Time.deltaTime/  ONE_BAR_DURATION;
			if(val >= 1.0F){
				// finish one level
				level += 1;
				val = 0.0F;
				time = 0.0F;
				lb_level.text = LocalizationText.LEVEL + " " + level;
			}
			SetProgressBar(val);
			if(level >= levelAfter && val >= percentAfter){
				Finish();
			}
		}
	}

	/// <summary>
	/// Steps time by 0.01 until the curve first reaches percent, so the animation resumes from the
	/// bar's current fill. For example, with a linear curve from 0 to 1 and percent 0.35, it
	/// returns about 0.35; with percent 0 it returns 0.
	/// </summary>
	float GetTimeInit(float percent){
		float time = 0.0F;
		float p = 0.0F;
		while(p < percent){
			p = animationCurve.Evaluate(time);
			if(p >= percent){
				break;
			}
			time += 0.01F;
		}
		return time;
	}

	void SetProgressBar(float percent){
		this.progressBar.value = percent;
		this.lb_percent.text = (int)(percent*100)+"%";
	}

	void Finish(){
		play = false;
		SetProgressBar(percentAfter);
		if (onFinish != null) {
			onFinish.Execute();
		}

	}
}
