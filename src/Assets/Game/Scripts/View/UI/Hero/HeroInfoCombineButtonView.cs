/*
 * Hero info button that starts the combine check for the current hero; it always reports valid and
 * has no warning text.
 */
using UnityEngine;

public class HeroInfoCombineButtonView : AbsHeroInfoButtonView {

    protected override void OnEnable() {
        base.OnEnable();
        var heroCollectData = drataTo.Utils.Core.Service.Get<UserCollectData>().GetHeroCollectData(HeroCollectId);
        var heroData = heroCollectData.GetHeroData();
        var maxLevel = drataTo.Utils.Core.Service.Get<ConfigManager>().GetConstantConfig().maxGrade;
        // Checked against the config's maxGrade each time the button is enabled; at or above that
        // grade the button turns itself off.
        if(heroData.grade >= maxLevel) {
            NGUITools.SetActive(gameObject, false);
        }
     }

    protected override bool IsValid() {
        return true;
    }

    protected override void OnClickSuccess() {
        drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().checkCombineRequiredSignal.Dispatch(HeroCollectId);
    }

    protected override string WarningText() {
        return string.Empty;
    }
}
