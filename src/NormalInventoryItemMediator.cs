namespace rot.main.view
{
	public class NormalInventoryItemMediator : AbsHeroAndItemInventoryItemMediator
	{
		[Inject]
		public NormalInventoryItemView view { get; set; }

		protected override NormalInventoryItemView GetView()
		{
			return view;
		}
	}
}
