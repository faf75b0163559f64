namespace rot.main.dailyboss
{
	public class DailyBossInventoryMediator : AbsHeroAndItemInventoryMediator
	{
		[Inject]
		public DailyBossInventoryView view { get; set; }

		protected override NormalInventoryView GetView()
		{
			return view;
		}
	}
}
