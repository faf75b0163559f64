/*
 * Hero info button that opens the upgrade popup unless the hero's enchant level has reached the
 * configured maximum.
 */
using UnityEngine;

public class HeroInfoEnhanceButtonView : AbsHeroInfoButtonView {

    /// <summary>
    /// Read fresh on each access. With enchantLv 10 and maxEnchantLevel 10 it is true, so IsValid
    /// returns false and the max-level text is the warning.
    /// </summary>
    bool IsMaxEnhanceLevel {
        get {
            HeroCollectData heroCollectData = drataTo.Utils.Core.Service.Get<UserCollectData>().GetHeroCollectData(HeroCollectId);
            int maxLevel = drataTo.Utils.Core.Service.Get<ConfigManager>().GetConstantConfig().maxEnchantLevel;
            return heroCollectData.enchantLv >= maxLevel;
        }
    }

    protected override bool IsValid() {
        return !IsMaxEnhanceLevel;
    }

    protected override void OnClickSuccess() {
        drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showHeroUpgradePopupSignal.Dispatch(HeroCollectId);
    }

    protected override string WarningText() {
        return LocalizationText.HERO_ENHANLEVEL_MAX;
    }
}
