/*
 * Animates a hero's enchant experience bar. Show reads the hero's stored enchant level and
 * experience, the level requirement and the cap. SetExp stores an amount to add, and PlayEffect
 * starts the per-frame fill in Update. The fill moves experience in steps and rolls levels over,
 * and when the amount runs out or the cap is reached it snaps to the stored values. Ending the
 * fill by click, by UpdateExp or by finishing waits one frame and then dispatches the finish
 * signal with the old and new enchant levels.
 */
using UnityEngine;
using System.Collections;
using drataTo.Utils.Core;
using Logger.Scripts;

public class HeroUpgradeExpView : MonoBehaviour
{
    private const float TIME_EFFECT = 0.3f;
    public UILabel level;
    public UILabel exp;
    public UIProgressBar progressBar;
    public ParticleSystem[] lvUpEff;
    public GameObject barThumb;
    
    private HeroCollectData collectData;

    /// <summary>
    /// Maximum of the bar; replaced by the hero's requirement when Show runs.
    /// </summary>
    private int needExp = 25; 
    private float enchantExp;
                    
    private int enchantLv;
                            
    private float materialExp;
                                
    /// <summary>
    /// Experience moved from materialExp into enchantExp in the current frame.
    /// </summary>
    private float delta;
    private bool isPlayEffect;
    /// <summary>
    /// Level before the experience was added; reported as the old level in the finish signal.
    /// </summary>
    private int enchantLvCache;
    private int maxEnchantLevel;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick += QuickStopEffect;
    }
    
    /// <summary>
    /// Disabling mid-fill hides the thumb and stops the looping sound, but no finish signal is sent
    /// because DisableEffectAndUpateData is not called.
    /// </summary>
    void OnDisable()
    {
        if (isPlayEffect)
        {
            barThumb.SetActive(false);
            SoundManager.Get().StopSfx(UISfx.UPGRADE_PROCESS);
        }
        isPlayEffect = false;
    }
    
    public void Show(HeroCollectData collectData)
    {
        this.collectData = collectData;
        HeroEnchantManager mng = Service.Get<ConfigManager>().GetHeroEnchantManager();
        UpdateData();
        maxEnchantLevel = mng.GetMaxEnchantLv(collectData.ID);
        SetProgressBar(enchantExp, needExp);
        SetLv(enchantLv);
        // Compares the hero's stored level, so at the cap the numeric text set above is replaced
        // by the max-level label.
        if (collectData.enchantLv == maxEnchantLevel)
        {
            exp.text = LocalizationText.ENCHANT_MAX_LV;
        }
    }

    private void UpdateData()
    {
        HeroEnchantManager mng = Service.Get<ConfigManager>().GetHeroEnchantManager();
        needExp = mng.GetNeedExp(collectData.ID);
        enchantExp = collectData.enchantExp;
        enchantLv = collectData.enchantLv;
    }

    /// <summary>
    /// Zero leaves the previous pending amount untouched. Example: 300 experience with
    /// fixedDeltaTime 0.02 gives 0.3 / 0.02 = 15 steps and delta = 20; a result of 0 becomes 2.
    /// </summary>
    public void SetExp(int materialExp)
    {
        if (materialExp != 0)
        {
            enchantLvCache = enchantLv;
            this.materialExp = materialExp;
            delta = (int)(materialExp / (TIME_EFFECT / Time.fixedDeltaTime));
            delta = delta <= 0 ? 2 : delta;
        }
    }
    
    public void PlayEffect()
    {
        isPlayEffect = true;
        barThumb.SetActive(true);
        SoundManager.Get().PlaySfx(UISfx.UPGRADE_PROCESS, true);
    }

    private void QuickStopEffect(GameObject o)
    {
        if (isPlayEffect)
        {
            DisableEffectAndUpateData();
        }
    }
    
    /// <summary>
    /// Ends any running fill, which still schedules the finish signal, then shows the given level
    /// and experience against the current requirement.
    /// </summary>
    public void UpdateExp(int exp, int lv)
    {
        if (isPlayEffect)
        {
            DisableEffectAndUpateData();
        }

        
        SetLv(lv);
        SetProgressBar(exp, needExp);
    }
    
    private void SetLv(int lv)
    {
        string text = string.Format(LocalizationText.UPGRADE_LEVEL, lv, maxEnchantLevel);        
        level.text = text;
    }
    
    private void SetProgressBar(float curValue, float maxValue)
    {
        progressBar.value = curValue/maxValue;
        exp.text = (int) curValue + "/" + (int) maxValue;
    }
    
    void Update()
    {
        // The click collider is on only during the fill, so QuickStopEffect can only fire while it
        // plays.
        collider.enabled = isPlayEffect;
        
        if (isPlayEffect)
        {
            if (materialExp > 0 && enchantLv < maxEnchantLevel)
            {
                // Steps shrink as the bar fills. With needExp 100 and enchantExp 50, w = (100 -
                // 60) / 100 = 0.4; with deltaTime 0.02, delta = 100 * 0.4 / 15 ≈ 2.67. The 0.2
                // floor keeps the bar moving near the end.
                float w = (needExp - 1.2f*enchantExp)/needExp;
                if (w <= 0.2f)
                {
                    w = 0.2f;
                }
                delta = needExp*w/(TIME_EFFECT/Time.deltaTime);
                
                // The last step takes only what remains, so materialExp never goes below zero.
                if (materialExp - delta >= 0)
                {
                    materialExp -= delta;
                }
                else
                {
                    delta = materialExp;
                    materialExp = 0;
                }
                enchantExp += delta;
                // Carries the overflow into the next level and plays the level-up particles and
                // sound.
                if(enchantExp >= needExp)
                {
                    enchantExp = enchantExp - needExp;
                    enchantLv++;
                    
                    PlayLvUpEffects();
                    SetLv(enchantLv);
                }
                // At the cap the bar is held empty; the next frame takes the else branch because
                // enchantLv is no longer below the cap.
                if(enchantLv == maxEnchantLevel)
                {
                    enchantExp = 0;
                }
                
                SetProgressBar(enchantExp, needExp);
            }	
            else
            {
                // Once the amount is spent or the cap is reached, the stored hero values replace
                // the animated ones before the effect ends.
                var heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(collectData.collectID);
                SetLv(heroCollectData.enchantLv);
                SetProgressBar(heroCollectData.enchantExp, needExp);
                DisableEffectAndUpateData();
            }
        }
    }
    
    private void DisableEffectAndUpateData()
    {
        isPlayEffect = false;
        
        barThumb.SetActive(false);
        SoundManager.Get().StopSfx(UISfx.UPGRADE_PROCESS);
        
        // A coroutine cannot start on an inactive object, so the finish signal is sent only while
        // the view is active.
        if (NGUITools.GetActive(gameObject))
        {
            StartCoroutine(Delay());
        }
    }

    private IEnumerator Delay()
    {
        // Waits one frame before reading the stored hero data and reporting the old and new
        // enchant levels.
        yield return null;
        var heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(collectData.collectID);
        var parameter = new ShowUpgradeSuccessParameter(collectData.ID, collectData.lv, enchantLvCache,      heroCollectData.enchantLv);
        Service.Get<rot.main.datamanager.SignalManager>().finishUpgradeEffectSignal.Dispatch(parameter);
    }

    private void PlayLvUpEffects()
    {
        SoundManager.Get().PlaySfx(UISfx.UPGRADE_BAR_LEVELUP);
        for (int i = 0; i < lvUpEff.Length; i++)
        {
            lvUpEff[i].Play();
        }
    }
        
}
