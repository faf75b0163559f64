namespace rot.main.sort
{
	// Re-sort the open inventory with this filter rule and order (null: keep the current one).
	public class SortInventoryCustomParameter
	{
		public IGetCollectDataRule rule;
		public CollectDataComparer comparer;

		public SortInventoryCustomParameter(IGetCollectDataRule rule, CollectDataComparer comparer)
		{
			this.rule = rule;
			this.comparer = comparer;
		}
	}
}
