/*
 * Sets the injected collect ID as the main equipment in EquipmentDataManager, then moves the
 * equipment inventory into its ENHANCE state through the SignalManager signal.
 */
using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.main.command;
using rot.main.mediator;

public class SelectMainEquipmentEnhanceCmd : Command {

    [Inject]
    public int collectID {get;set;}

    public SelectMainEquipmentEnhanceCmd()
    {
    }

    public override void Execute()
    {
        Service.Get<EquipmentDataManager>().SetEquipmentMain(this.collectID);
        Service.Get<SignalManager>().changeEquipmentInventoryStateSignal.Dispatch(EquipmentInventoryState.ENHANCE);
    }
}
