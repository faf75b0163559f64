/*
 * Plays the reveal of a newly summoned hero. Show fills the name and star from a fresh HeroData,
 * hides the UI and background, and starts two coroutines that share the effect timing fields.
 * DelayLoadModel loads the model but keeps its container hidden for effDelay. DelayPlayEffect
 * spawns the summon effect, plays sounds, and after effDuration plus effAppearDelay calls
 * FinishEffect, which shows the model, background and UI and plays Victory then Idle. ClickMask
 * jumps straight to that end, and the OK button hides the popup and runs the callback passed with
 * the result.
 */
using UnityEngine;
using System.Collections;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class SummonResultPopup : BasePopup {

	public GameObject mask;
	public GameObject modelAnchor;
    public UISprite star;
	public UILabel nameLb;
    public GameObject okBtn;
    public GameObject uiContainer;
    public GameObject fxContainer;
    public GameObject modelContainer;
    public GameObject congratContainer;
    public GameObject bg;

    public ParticleSystem appearEffect;

    public float effDelay;
	public float effDuration;
    public float effAppearDelay;

    GameObject prefabFx;
    EventDelegate callback;

    bool isInPlayEffect = false;
	
	protected override void Awake()
	{
        base.Awake();
        UIEventListener.Get(okBtn).onClick += ClickOk;

        prefabFx = Resources.Load<GameObject>("Effect/Effect_UI/Misc/SummonHero/SummonHeroFx");
		
        // The background texture arrives through a callback and is applied to bg's material when
        // the load completes.
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_RANK_UP, delegate(Texture texture3d)
        {
			{
				bg.renderer.material.mainTexture = texture3d;
			};
		});
	}
	
	void ClickOk(GameObject o)
	{
        Hide();

        // Runs after Hide; callback is set only in Show, so Show must have run first.
        callback.Execute();
    }

    void ClickMask(GameObject o)
    {
        // Acts only while the effect is playing; StopAllCoroutines also ends DelayLoadModel,
        // leaving FinishEffect alone to set the final visible state.
        if (isInPlayEffect)
        {
            StopAllCoroutines();
			FinishEffect();
        }
    }
  
    public void Show(SummonHeroResultParameter param)
    {
        NGUITools.SetActive(gameObject, true);
		NGUITools.SetActive(congratContainer, false);
		
        callback = param.callback;

        HeroData heroData = new HeroData(param.id, 1, 0);
        nameLb.text = Utils.GetHeroFullName(heroData.HeroAdvanceStats);
        star.spriteName = Utils.GetStarIcon(heroData.grade);
        star.MakePixelPerfect();

        NGUITools.SetActive(uiContainer, false);
        NGUITools.SetActive(bg, false);

        StartCoroutine(DelayLoadModel(heroData));
        StartCoroutine(DelayPlayEffect());
    }

    IEnumerator DelayLoadModel(HeroData heroData)
    {
        Utils.LoadModelReview(heroData, modelAnchor, modelContainer, new ModelPreviewCollider(), 0.85f);

        float _duration = 0;
        // Deactivates the container every frame until effDelay has passed, so the model stays
        // hidden even if loading activates the container.
        while (_duration < effDelay)
        {
            yield return null;
            _duration += Time.deltaTime;

            if (modelContainer.activeInHierarchy)
            {
                modelContainer.SetActive(false);
            }
        }

        yield return new WaitForFixedUpdate();
    }

    IEnumerator DelayPlayEffect()
    {
        isInPlayEffect = true;
        yield return new WaitForSeconds(effDelay);

        modelContainer.SetActive(false);
        ObjectPool.Spawn(prefabFx, fxContainer.transform);
        SoundManager.Get().PlaySfx(UISfx.RANKUP_ENERGY_CHARGE, false, false);
        yield return new WaitForSeconds(effDuration);
        SoundManager.Get().PlaySfx(UISfx.RANKUP_LIGHT_FLASH);
        NGUITools.SetActive(congratContainer, true);
        
        yield return new WaitForSeconds(effAppearDelay);

        FinishEffect();
    }

    void FinishEffect()
    {
        isInPlayEffect = false;
        modelContainer.SetActive(true);
        NGUITools.SetActive(bg, true);
        appearEffect.Play();
        SoundManager.Get().PlaySfx(UISfx.RANKUP_HERO_SUCCESSFULLY);
        NGUITools.SetActive(uiContainer, true);
        NGUITools.SetActive(congratContainer, true);

        // Expects the model as the first child of modelContainer, with an Animation holding
        // Victory and Idle clips; Idle is queued to start after Victory ends.
        Animation _anim = modelContainer.transform.GetChild(0).animation;
        _anim.Play("Victory");
        _anim.PlayQueued("Idle");
    }
}
