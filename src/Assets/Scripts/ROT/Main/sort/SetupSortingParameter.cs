namespace rot.main.sort
{
	// What an inventory's sorting panel sorts: which screen asks (its tabs), the filter rule, the kind of item and list,
	// the team whose heroes come first, and the order used before the player picks a tab (null: the tab's).
	public class SetupSortingParameter
	{
		public SortingSource source;
		public IGetCollectDataRule rule;
		public CollectType collectType;
		public InventoryType inventoryType;
		public Purpose team;
		public CollectDataComparer comparer;

		public SetupSortingParameter(SortingSource source, IGetCollectDataRule rule, CollectType collectType, InventoryType inventoryType)
			: this(source, rule, collectType, inventoryType, Purpose.UNDEFINED, null)
		{
		}

		public SetupSortingParameter(SortingSource source, IGetCollectDataRule rule, CollectType collectType, InventoryType inventoryType, Purpose team)
			: this(source, rule, collectType, inventoryType, team, null)
		{
		}

		public SetupSortingParameter(SortingSource source, IGetCollectDataRule rule, CollectType collectType, InventoryType inventoryType, Purpose team, CollectDataComparer comparer)
		{
			this.source = source;
			this.rule = rule;
			this.collectType = collectType;
			this.inventoryType = inventoryType;
			this.team = team;
			this.comparer = comparer;
		}
	}
}
