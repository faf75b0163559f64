namespace rot.command.defense
{
	public class ShowDefenseModeUICmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			DefenseModeUI popup = GetInstance<DefenseModeUI>();
			popup.Show();
			popup.Init();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/DefenseMode/DefenseModeUI";
		}

		protected override string GetInjectName()
		{
			return "DefenseModeUI";
		}
	}
}
