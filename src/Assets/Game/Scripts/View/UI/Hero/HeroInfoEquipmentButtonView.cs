/*
 * Hero info button that always reports valid, has no warning text, and on click dispatches the
 * equipment popup signal for the current hero.
 */
using UnityEngine;

public class HeroInfoEquipmentButtonView : AbsHeroInfoButtonView {

    protected override bool IsValid() {
        return true;
    }

    protected override void OnClickSuccess() {
        drataTo.Utils.Core.Service.Get<rot.main.datamanager.SignalManager>().showEquipmenPopupSignal.Dispatch(HeroCollectId);
    }

    protected override string WarningText() {
        return string.Empty;
    }
}
