/*
 * Removes the equipment with the injected collect ID from the enhance materials in
 * EquipmentDataManager, then dispatches the material, exp and gold view signals so the enhance
 * panels redraw.
 */
using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.main.command;
using rot.main.mediator;
using rot.main.signals;

public class RemoveEnhanceMaterialCmd : Command {

    [Inject]
    public int equipmentCollectID {get;set;}

    [Inject]
    public UpdateEnhanceMaterialViewSignal updateEnhanceMaterialViewSignal {get;set;}

    [Inject]
    public UpdateEnhanceExpViewSignal updateEnhanceExpViewSignal {get;set;}

    [Inject]
    public UpdateEnhanceGoldViewSignal updateEnhanceGoldViewSignal { get; set; }

    public RemoveEnhanceMaterialCmd()
    {
    }

    public override void Execute()
    {
        // The data change comes first, so every listener of the three signals reads the material
        // list after the removal.
        Service.Get<EquipmentDataManager>().RemoveEnhanceMaterial(this.equipmentCollectID);
        this.updateEnhanceMaterialViewSignal.Dispatch();
        this.updateEnhanceExpViewSignal.Dispatch();
        this.updateEnhanceGoldViewSignal.Dispatch();
    }
}
