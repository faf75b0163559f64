/*
 * Shows the popup for picking a target hero for equipment, built from its Popup prefab path with
 * an empty inject name.
 */
using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.main.command;
using rot.main.mediator;

public class ShowEquipmentSelectHeroPopupCmd : BaseShowPopupCmd {

    public ShowEquipmentSelectHeroPopupCmd()
    {
    }

    public override void Execute()
    {
        EquipmentSelectTargetHeroPopup popup = (EquipmentSelectTargetHeroPopup)GetInstance<EquipmentSelectTargetHeroPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/EquipmentSelectTargetHeroPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    /// <summary>
    /// Overrides the camera choice so this popup is shown on PopupCamera.UI_2.
    /// </summary>
    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_2;
    }
}
