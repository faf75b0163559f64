using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.signals;
using strange.extensions.command.impl;

// An item picked for the multi-sell.
public class AddEquipmentToSellListCmd : Command
{
	[Inject]
	public int collectID { get; set; }

	public override void Execute()
	{
		Service.Get<MultiSellData>().AddToSellList(collectID);
	}
}
