using System.Collections.Generic;

// The hero book's list (BookPopup): the heroes of the config, from BookDataManger.
public class BookInventoryView : AbstractInventoryView
{
	protected override void OnShowInventory(List<ICollectData> collectData, CollectType collectType, IGetCollectDataRule rule)
	{
	}

	public override string GetRowPath()
	{
		return "GUIPrefabs/Inventory/BookInventoryRowView";
	}

	protected override int GetNumChildOfRow()
	{
		return 5;
	}

	protected override InventoryType GetInventoryType()
	{
		return InventoryType.BOOK;
	}
}
