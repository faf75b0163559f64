/*
 * Gift-code tab that is shown only when the constant config's enableGiftCode flag is set.
 */
using UnityEngine;
using drataTo.Utils;

public class GiftCodeItemDisable : AbsItemEnable {

    public override bool IsEnableEvent() {
        return Core.Service.Get<ConfigManager>().GetConstantConfig().enableGiftCode;
    }
}
