/*
 * Hides the block-input popup, then shows the enhance success popup for the injected equipment
 * collect ID, using its Popup prefab path and an empty inject name.
 */
using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.main.command;
using rot.main.mediator;

public class ShowEnhanceSuccessPopupCmd : BaseShowPopupCmd {

    [Inject]
    public int equipmentCollectId {get;set;}

    public ShowEnhanceSuccessPopupCmd()
    {
    }

    public override void Execute()
    {
        Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
        EnhanceSuccessPopup popup = (EnhanceSuccessPopup) GetInstance<EnhanceSuccessPopup>();
        // Only the collect ID is passed on; this command reads no equipment data itself.
        popup.Show(equipmentCollectId);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/EnhanceSuccessPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
