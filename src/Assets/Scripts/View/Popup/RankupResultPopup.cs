/*
 * Plays the rank-up reveal for a hero. Show fills the name and star labels, hides the buttons and
 * the congrats banner, then starts two coroutines side by side: DelayLoadModel loads the old and
 * new models and keeps the new one hidden, and DelayPlayEffect times the charge effect, sounds and
 * banner. FinishEffect ends the sequence by swapping to the new model, showing the buttons and
 * playing its victory animation. The OK button hides the popup and runs the callback taken from
 * RankupResultParameters.
 */
using System.Collections;
using UnityEngine;
using drataTo.Utils.Core;

public class RankupResultPopup : BasePopup {
	
	public GameObject mask;
	public GameObject modelAnchor;
	public UISprite star;
	public UILabel nameLb;
	public GameObject okBtn;
	public GameObject uiContainer;
	public GameObject fxContainer;
	public GameObject preModelContainer;
	public GameObject afterModelContainer;
	public GameObject congratContainer;
	public GameObject bg;
	public TweenAlpha whiteMask;
	public ParticleSystem appearEffect;
	/// <summary>
	/// Seconds before the charge effect starts; DelayLoadModel also keeps the new model hidden for
	/// this long.
	/// </summary>
	public float effDelay;
	public float effDuration;
	public float effAppearDelay;

	GameObject prefabFx;
	
	EventDelegate callback;

	/// <summary>
	/// True from the start of DelayPlayEffect until FinishEffect; ClickMask only acts while it is
	/// set.
	/// </summary>
	bool isInPlayEffect = false;

	protected override void Awake() {
		base.Awake();
		UIEventListener.Get(okBtn).onClick += ClickOk;

		prefabFx = Resources.Load<GameObject>("Effect/Effect_UI/Misc/RankUP/RankUpFx");

		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_RANK_UP, delegate(Texture texture) {
			bg.renderer.material.mainTexture = texture;
		});

	}

	public void Show(RankupResultParameters param) {
		NGUITools.SetActive(gameObject, true);
		NGUITools.SetActive(congratContainer, false);
		callback = param.callback;
		// An id below 1 means there is no previous model, so only the upgraded hero is loaded.
		HeroData preHero = (param.preHeroId >= 1) ? new HeroData(param.preHeroId) : null;
		HeroData upHero = new HeroData(param.rankupHeroId);

		nameLb.text = Utils.GetHeroFullName(upHero.HeroAdvanceStats);
		star.spriteName = Utils.GetStarIcon(upHero.grade);
		star.MakePixelPerfect();
		NGUITools.SetActive(uiContainer, false);
		StartCoroutine(DelayLoadModel(preHero, upHero));
		StartCoroutine(DelayPlayEffect());
	}

	void ClickOk(GameObject o) {
		Hide();
		callback.Execute();
	}

	IEnumerator DelayLoadModel(HeroData preHero, HeroData upHero) {
		if (preHero != null) {
			Utils.LoadModelReview(preHero, modelAnchor, preModelContainer, new ModelPreviewCollider(), 0.85f, false, -1f, true);	
		}
		Utils.LoadModelReview(upHero, modelAnchor, afterModelContainer, new ModelPreviewCollider(), 0.85f, false, -1f, true);	
		float _duration = 0;
		while(_duration < effDelay) {
			yield return null;
			_duration += Time.deltaTime;
			// Checked every frame until effDelay passes, so the new model stays hidden even if
			// loading switches its container on later.
			if (afterModelContainer.activeInHierarchy) { afterModelContainer.SetActive(false); }
		}
	}

	IEnumerator DelayPlayEffect() {
		isInPlayEffect = true;
		// Timeline with effDelay 1, effDuration 2 and effAppearDelay 0.5: effect and charge sound
		// at 1s, old model and flash at 3s, FinishEffect at 3.5s.
		yield return new WaitForSeconds(effDelay);
		ObjectPool.Spawn(prefabFx, fxContainer.transform);
		SoundManager.Get().PlaySfx(UISfx.RANKUP_ENERGY_CHARGE);
		yield return new WaitForSeconds(effDuration);
		preModelContainer.SetActive(true);
		afterModelContainer.SetActive(false);
		SoundManager.Get().PlaySfx(UISfx.RANKUP_LIGHT_FLASH);
		NGUITools.SetActive(congratContainer, true);
		yield return new WaitForSeconds(effAppearDelay);
		FinishEffect();
	}

	void FinishEffect() {
		preModelContainer.SetActive(false);
		afterModelContainer.SetActive(true);
		isInPlayEffect = false;
		appearEffect.Play();
		SoundManager.Get().PlaySfx(UISfx.RANKUP_HERO_SUCCESSFULLY);
		NGUITools.SetActive(uiContainer, true);
		NGUITools.SetActive(congratContainer, true);

		// Expects the loaded model as the first child of afterModelContainer, with Victory and
		// Idle clips; Idle is queued to follow Victory.
		Animation anim = afterModelContainer.transform.GetChild(0).animation;
		anim.Play("Victory");
		anim.PlayQueued("Idle");

		Service.Get<TutorialManager>().Dispatch(TutorialKey.RANK_UP_COMPLETE);
	}

	/// <summary>
	/// Skips the rest of the timed sequence by stopping both coroutines and jumping straight to the
	/// final state.
	/// </summary>
	void ClickMask(GameObject o) {
		if (isInPlayEffect) {
			StopAllCoroutines();
			FinishEffect();
		}
	}
}

public class RankupResultParameters {
	public int preHeroId;
	public int rankupHeroId;
	public EventDelegate callback;

	public RankupResultParameters(int preId, int afterId, EventDelegate e) {
		preHeroId = preId;
		rankupHeroId = afterId;
		callback = e;
	}
}
