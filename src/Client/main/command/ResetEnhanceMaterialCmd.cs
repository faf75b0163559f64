/*
 * Resets the enhance material selection in EquipmentDataManager, then dispatches the material, exp
 * and gold view signals so the enhance panels redraw.
 */
using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.main.command;
using rot.main.mediator;
using rot.main.signals;

public class ResetEnhanceMaterialCmd : Command {

    [Inject]
    public UpdateEnhanceMaterialViewSignal updateEnhanceMaterialViewSignal {get;set;}

    [Inject]
    public UpdateEnhanceExpViewSignal updateEnhanceExpViewSignal {get;set;}

    [Inject]
    public UpdateEnhanceGoldViewSignal updateEnhanceGoldViewSignal { get; set; }

    public ResetEnhanceMaterialCmd()
    {
    }

    public override void Execute()
    {
        // The reset runs before the three dispatches, so listeners read the reset state and not
        // the old selection.
        Service.Get<EquipmentDataManager>().ResetEnhanceMaterial();
        this.updateEnhanceMaterialViewSignal.Dispatch();
        this.updateEnhanceExpViewSignal.Dispatch();
        this.updateEnhanceGoldViewSignal.Dispatch();
    }
}
