/*
 * Shows a level-up banner with the reached level, playing a sound only when that level is higher
 * than the last one shown while active. Disabling resets that memory to 0, so after re-enabling
 * any level above 0 plays the sound.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using Logger.Scripts;

public class HeroUpgradeLvlUpEffectView : View
{
    public UILabel    lvlUp;
    public UILabel    lvUpCount;

    private int       oldLevel;

    public void Init()
    {
        lvlUp.text = LocalizationText.LEVEL_UP;
        Disable();
    }

    void OnDisable()
    {
        oldLevel = 0;
    }

    public void PlayEffect(int lv)
    {
        NGUITools.SetActive(gameObject, true);
        lvUpCount.text = lv + " " + LocalizationText.LEVEL;

        if (lv > oldLevel)
        {
            SoundManager.Get().PlaySfx(UISfx.UPGRADE_LEVEL_UP);
        }

        oldLevel = lv;
    }

    public void Disable()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
