/*
 * Animates one hero's exp bar from its stored level and percent up to a target. Init sets the
 * start state and the curve time that matches the current fill. PlayEffect starts the fade-in, and
 * after TWEEN_DURATION, Update advances the curve, leveling up each time it reaches 1. The
 * animation stops when the target level and percent, or max level, is reached, and then onFinish
 * runs.
 */
using UnityEngine;
using System.Collections;

	public class RaidHeroView : MonoBehaviour {

		/// <summary>
		/// The time it takes to fill one whole bar: time grows by deltaTime/0.3, so curve input 1
		/// is reached after 0.3 s.
		/// </summary>
		const float ONE_LEVEL_DURATION = 0.3f;
		const float TWEEN_DURATION = 0.3f;
		public UISprite bg_quality;
		public UISprite icon;
		public UILabel lb_level, lb_enhanceLv;
		public UIProgressBar progressBar;
		public AnimationCurve animationCurve;
		public TweenAlpha tween;
		public ParticleSystem maxLvEff;
		bool playEffect;
		float time;
		int level;

		int percent;

		int percentAfter;
		int levelAfter;
		EventDelegate onFinish;
		HeroData heroData;

		void Awake() {
			tween.duration = TWEEN_DURATION;
		}
		public void Init(HeroData heroData) {
			tween.ResetToBeginning();
			this.heroData = heroData;
			bg_quality.spriteName = Utils.GetHeroQualityBg(heroData.HeroAdvanceStats.grade);
			icon.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, icon);
			level = heroData.GetLevel(ref percent);
			lb_level.text = Utils.GetHeroLv(heroData);
			lb_enhanceLv.text = Utils.GetHeroEnchantWithColor(heroData.enchantLv);
			progressBar.value = percent/100f;
			playEffect = false;
			// Starts the curve at the point where it equals the current fill, so the bar carries
			// on from where it is.
			time = GetTimeInit(percent/100f);
			NGUITools.SetActive(gameObject, true);
		}
		
		public void PlayEffect(int levelAfter, int percentAfter, EventDelegate finish) {
			tween.PlayForward();
			onFinish = finish;
			this.levelAfter = levelAfter;
			this.percentAfter = percentAfter;
			// The bar only starts moving once the fade-in has run its full duration.
			RotCoroutiner.StartCoroutine(DelayPlay());
		}
	
		IEnumerator DelayPlay() {
			yield return new WaitForSeconds(TWEEN_DURATION);
			playEffect = true;
		}
	
		public void Hide() {
			NGUITools.SetActive(gameObject, false);
		}
	
		void Update () {
			if (playEffect) {
				var isMaxLevel = IsMaxLevel();
				if (isMaxLevel) {
					MaxLevel();
				} else {
					var value = animationCurve.Evaluate(time);
					time += Time.deltaTime / ONE_LEVEL_DURATION;
		
					// When the curve reaches 1 the level goes up, time resets and the bar restarts
					// from 0.
					if (value >= 1) {
						LevelUp();
						value = 0;
					}
					progressBar.value = value;
		
					// For example, with levelAfter 5 and percentAfter 40, the first frame at level
					// 5 with the bar at 0.4 or more finishes the effect.
					if (level >= levelAfter && value*100 >= percentAfter) {
						FinishEffect();
					}
				}
			}
		}
	
		void MaxLevel() {
			progressBar.value = 1;
			FinishEffect();
		}
	
		void FinishEffect() {
			playEffect = false;
			if (onFinish != null)
				onFinish.Execute();
		}
	
		void LevelUp() {
			level++;
			time = 0;
			lb_level.text = Utils.GetHeroLv(level);
			SoundManager.Get().PlaySfx(UISfx.DUNGEON_LEVELUP);
			if (IsMaxLevel()) {
				maxLvEff.Play();
			}
		}
	
		/// <summary>
		/// Steps the curve input by 0.01 until the curve reaches percent; with a linear 0–1 curve,
		/// 0.5 gives about 0.5. A percent of 0 returns 0 without looping.
		/// </summary>
		float GetTimeInit(float percent) {
			float time = 0;
			float value = 0;
			while (value < percent) {
				time += 0.01f;
				value = animationCurve.Evaluate(time);
				if (value >= percent) {
					break;
				}
			}
			return time;
		}
	
		bool IsMaxLevel() {
			return level >= heroData.HeroAdvanceStats.maxLevel;
		}
	}
