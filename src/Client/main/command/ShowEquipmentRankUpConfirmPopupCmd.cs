/*
 * Popup command that fetches EquipmentRankUpConfirmPopup through the generic GetInstance and calls
 * Show on the result directly, without a cast. The prefab path comes from GetAssetPath, and no
 * inject name is given.
 */
using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.main.command;
using rot.main.mediator;

public class ShowEquipmentRankUpConfirmPopup: BaseShowPopupCmd {
    public ShowEquipmentRankUpConfirmPopup()
    {
    }

    public override void Execute()
    {
        GetInstance<EquipmentRankUpConfirmPopup>().Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/EquipmentRankUpConfirmPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
