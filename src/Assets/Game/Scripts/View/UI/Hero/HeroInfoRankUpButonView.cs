/*
 * Hero info button that opens the rank-up popup when a hero of the next grade exists in the same
 * group; otherwise it is invalid and carries a can-not-rank-up warning.
 */
using UnityEngine;

public class HeroInfoRankUpButonView : AbsHeroInfoButtonView {

    protected override bool IsValid() {
        return IsRankupAvailable();
    }

    protected override void OnClickSuccess() {
        drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showHeroRankupPopupSignal.Dispatch(HeroCollectId);
    }

    protected override string WarningText() {
        return LocalizationText.HERO_CAN_NOT_BE_RANKUP;
    }

    /// <summary>
    /// Grade 6 or above always stops here. Below that, the sub ids of the hero's group are scanned
    /// for one whose grade is exactly one higher. A grade 4 hero needs a grade 5 entry, and a grade
    /// 6 entry alone is not enough.
    /// </summary>
    bool IsRankupAvailable() {
        var heroCollectData = drataTo.Utils.Core.Service.Get<UserCollectData>().GetHeroCollectData(HeroCollectId);
        var heroData = heroCollectData.GetHeroData();
        if (heroCollectData.GetHeroData().grade >= 6) {
            return false;
        }
        var config = drataTo.Utils.Core.Service.Get<ConfigManager>().GetHeroConfig();
        var list = config.GetListSubIDWithGroup(config.GetHeroGroupID(heroCollectData.ID, true), true);
        for (int i = 0; i < list.Count; i++) {
            int id = list[i];
            int currentGradeInList = config.FindHeroAdvanceStats(id).grade;
            if (currentGradeInList == (heroData.grade + 1)) {
                return true;
            }
        }
        return false;
    }
}
