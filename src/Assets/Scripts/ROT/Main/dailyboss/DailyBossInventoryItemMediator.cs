namespace rot.main.dailyboss
{
	public class DailyBossInventoryItemMediator : AbsHeroAndItemInventoryItemMediator
	{
		[Inject]
		public DailyBossInventoryItemView view { get; set; }

		protected override NormalInventoryItemView GetView()
		{
			return view;
		}
	}
}
