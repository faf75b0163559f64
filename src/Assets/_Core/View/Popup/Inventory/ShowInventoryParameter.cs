// What ShowInventoryPoupCmd fills an inventory view with: which view, which kind of item, from which list, the filter
// rule and the order (null keeps the list's order).
public class ShowInventoryParameter
{
	public AbstractInventoryView inventory;
	public CollectType collectType;
	public InventoryType inventoryType;
	public IGetCollectDataRule rule;
	public CollectDataComparer comparer;

	public ShowInventoryParameter(AbstractInventoryView inventory, CollectType collectType, InventoryType inventoryType, IGetCollectDataRule rule)
		: this(inventory, collectType, inventoryType, rule, null)
	{
	}

	public ShowInventoryParameter(AbstractInventoryView inventory, CollectType collectType, InventoryType inventoryType, IGetCollectDataRule rule, CollectDataComparer comparer)
	{
		this.inventory = inventory;
		this.collectType = collectType;
		this.inventoryType = inventoryType;
		this.rule = rule;
		this.comparer = comparer;
	}
}
