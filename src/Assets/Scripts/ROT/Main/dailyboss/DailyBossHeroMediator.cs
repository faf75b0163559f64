namespace rot.main.dailyboss
{
	public class DailyBossHeroMediator : AbsHeroAndItemMediator
	{
		[Inject]
		public DailyBossHeroPopup view { get; set; }

		protected override HeroAndItemPopup GetView()
		{
			return view;
		}
	}
}
