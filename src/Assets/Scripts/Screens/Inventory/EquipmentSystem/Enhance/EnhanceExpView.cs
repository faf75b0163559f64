/*
 * Draws the enhance level and exp bar for the main equipment and animates it after an enhancement.
 * Show copies the stored level, exp, exp-per-level and max level into fields. OnChangeMaterial
 * previews the result of the selected materials in locals and leaves those fields alone.
 * OnEnhanceSuccess works out the exp gained, and Update feeds it into the fields frame by frame,
 * wrapping levels, until it runs out or the max level is reached. The bar then snaps to the stored
 * data and the looping sound stops; a frame later the enhance-view refresh and success popup
 * signals are dispatched.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.mediation.impl;

public class EnhanceExpView : View
{
	/// <summary>
	/// Base time in seconds for filling one level; the per-frame step in Update is needExp * factor
	/// * deltaTime / TIME_EFFECT.
	/// </summary>
	private const float TIME_EFFECT = 0.3f;
	public UIProgressBar expBar;
	public UILabel lb_enhance;
    
	private EquipmentCollectData equipmentCollect;
    /// <summary>
    /// Exp and level shown by the bar during the animation; they start from the stored collection
    /// data and Update advances them.
    /// </summary>
    private float enhanceExp;
    private int enhanceLv;

    /// <summary>
    /// Exp still to be added by the running animation; Update lowers it each frame.
    /// </summary>
    private float materialExp;
    private float delta;
    private bool isPlayEffect;
    private int maxEnhanceLv;
    /// <summary>
    /// Exp needed per level; 25 applies only until UpdateData reads the configured value.
    /// </summary>
    private int needExp = 25;

	private void Awake()
    {
		
	}

    void OnDisable()
    {
        // Stops any running animation, so enabling the view again does not resume it and its
        // closing signals are not sent.
        isPlayEffect = false;
    }

	void OnEnable()
    {

    }

    public void Show()
    {
        // Nothing is loaded while inactive, so the fields keep earlier values until Show runs with
        // the view active.
        if(NGUITools.GetActive(this.gameObject))
        {
            EquipmentDataManager equipmentDataManager = Service.Get<EquipmentDataManager>();
		    UserCollectData userCollectData = Service.Get<UserCollectData>();

			int collectIdMain = equipmentDataManager.GetEquipmentMain();

			equipmentCollect = userCollectData.GetEquipmentCollectData(collectIdMain);			

            EquipmentDataManager heroDataManager = Service.Get<EquipmentDataManager>();
            UpdateData();
            maxEnhanceLv = heroDataManager.GetMaxEnhanceLv(equipmentCollect.GetEquipmentData().GetConfigId());
    
            // Uses the stored values, so the bar shows the current state with no materials
            // counted.
            SetProgressBar(enhanceLv, enhanceExp, needExp);
        }
	}

    public void OnChangeMaterial()
    {
        EquipmentDataManager equipmentDataManager = Service.Get<EquipmentDataManager>();
        
        // Works on copies: GetEnhanceLvWithMaterial moves exp and level by ref while the fields
        // stay at the stored values, so a later animation starts from them. Show must have set
        // maxEnhanceLv and needExp first.
        int currentEnhanceLv = enhanceLv;
        int currentEnhanceExp = (int)enhanceExp;
        int currentMaterialExp = equipmentDataManager.GetMaterialExp(equipmentDataManager.GetEnhanceMaterials());
        
        equipmentDataManager.GetEnhanceLvWithMaterial(ref currentEnhanceExp, ref currentEnhanceLv, maxEnhanceLv, needExp, currentMaterialExp);
        
        SetProgressBar(currentEnhanceLv, currentEnhanceExp, needExp);
    }

    public void OnEnhanceSuccess()
    {
        EquipmentCollectData newCollect = Service.Get<UserCollectData>().GetEquipmentCollectData(equipmentCollect.collectID);

        // Gain measured against the values the bar holds: with needExp 25, old level 2 and exp 10,
        // and new level 3 and exp 5, the gain is (3 - 2) * 25 + 5 - 10 = 20.
        int exp = (newCollect.enhanceLv - enhanceLv) * needExp + newCollect.enhanceExp - (int)enhanceExp;

        PlayEffect(exp);
    }

	void UpdateData()
	{
		if (NGUITools.GetActive(this.gameObject) && equipmentCollect != null)
		{
			EquipmentDataManager equipmentDataManager = Service.Get<EquipmentDataManager>();
			
			needExp = equipmentDataManager.GetNeedExp(equipmentCollect.GetEquipmentData().GetConfigId());
            
			enhanceExp = equipmentCollect.enhanceExp;
			enhanceLv = equipmentCollect.enhanceLv;
		}
	}

    public void PlayEffect(int materialExp)
    {
        // A zero gain keeps the leftover materialExp; if that is also zero, Update goes straight
        // to the finishing branch.
        if (materialExp != 0)
        {
            this.materialExp = materialExp;
            delta = (int)(materialExp / (TIME_EFFECT / Time.fixedDeltaTime));
            delta = delta <= 0 ? 2 : delta;
        }

        isPlayEffect = true;

        SoundManager.Get().PlaySfx(UISfx.UPGRADE_PROCESS, true);
    }

    void QuickStopEffect()
    {
        if (isPlayEffect)
        {
            DisableEffectAndUpateData();
        }
    }

    void SetProgressBar(int enhanceLv, float curValue, float maxValue)
    {
        string content = Localization.Get("LEVEL")+" {0} ({1}%)";

        // At max level the bar is shown full whatever the exp; otherwise it is exp over need, so
        // 10 of 25 gives 0.4 and the label "40%".
        expBar.value = (enhanceLv == maxEnhanceLv) ? 1 : curValue / maxValue;

        lb_enhance.text = string.Format(content, enhanceLv, (int)(expBar.value * 100));
    }

    void Update()
    {
        collider.enabled = isPlayEffect;

        if (isPlayEffect)
        {
            // Animates while gain remains and the cap is not reached; otherwise the animation
            // finishes in the else branch.
            if (materialExp > 0 && enhanceLv < maxEnhanceLv)
            {
                // The speed factor falls as the level fills: with needExp 25, exp 0 gives 1.0 and
                // exp 15 gives 0.28. It is clamped to at least 0.2 so the bar keeps moving.
                float timePerUILvUp = (needExp - 1.2f * enhanceExp) / needExp;
                if (timePerUILvUp <= 0.2f)
                {
                    timePerUILvUp = 0.2f;
                }

                // Per-frame step: at factor 1, needExp 25 and a 0.02 s frame, the step is 25 * 1 /
                // 15, about 1.67 exp.
                delta = needExp * timePerUILvUp / (TIME_EFFECT / Time.deltaTime);

                // The last step is cut to what remains, so the bar adds no more exp than was
                // gained.
                if (materialExp - delta >= 0)
                {
                    materialExp -= delta;
                }
                else
                {
                    delta = materialExp;
                    materialExp = 0;
                }

                enhanceExp += delta;
                // Carries the excess into the next level: exp 24 plus a step of 2 with need 25
                // gives one more level and exp 1.
                if (enhanceExp >= needExp)
                {
                    enhanceExp = enhanceExp - needExp;
                    enhanceLv += 1;
                    PlayLvUpEffects();
                }
                // At the cap the exp is zeroed, and the next frame's check ends the animation.
                if (enhanceLv == maxEnhanceLv)//Max Enhance LV
                {
                    enhanceExp = 0;
                }
                SetProgressBar(enhanceLv, enhanceExp, needExp);
            }
            else
            {
                // Snaps the bar to the stored result so it ends on the real level and exp even if
                // the stepped totals drifted.
                EquipmentCollectData newCollect = Service.Get<UserCollectData>().GetEquipmentCollectData(equipmentCollect.collectID);

                SetProgressBar(newCollect.enhanceLv, newCollect.enhanceExp, needExp);

                DisableEffectAndUpateData();
            }
        }
    }

    void DisableEffectAndUpateData()
    {
        isPlayEffect = false;
        SoundManager.Get().StopSfx(UISfx.UPGRADE_PROCESS);

        // The follow-up signals are sent only while the view is active, since Unity cannot start a
        // coroutine on an inactive object.
        if (NGUITools.GetActive(this.gameObject))
        {
            StartCoroutine(Delay());
        }
    }

    IEnumerator Delay()
    {
        // The zero-second wait defers the signals to a later frame.
        yield return new WaitForSeconds(0);

        // The enhance view reloads its info first, and then the success popup is requested for the
        // same collection id.
        Service.Get<SignalManager>().updateEnhanceViewSignal.Dispatch();

        EquipmentCollectData equipmentCollectData = Service.Get<UserCollectData>().GetEquipmentCollectData(equipmentCollect.collectID);
        Service.Get<SignalManager>().showEnhanceSuccessPopupSignal.Dispatch(equipmentCollectData.collectID);
    }

    void PlayLvUpEffects()
    {
        SoundManager.Get().PlaySfx(UISfx.UPGRADE_BAR_LEVELUP);
    }
}
