/*
 * Removes the equipment with the injected collect ID from the MultiSellData sell list; this
 * command dispatches no view signal.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.main.command;
using rot.main.mediator;

public class RemoveEquipmentFromSellListCmd : Command
{
  [Inject]
  public int collectID { get; set; }
  
  public RemoveEquipmentFromSellListCmd()
  {
  }

  public override void Execute()
  {
    Service.Get<MultiSellData>().RemoveSellList(collectID);
  }
}
