namespace rot.command.defense
{
	public class ShowDefenseModeBriefingCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			DefenseModeBriefingPopup popup = GetInstance<DefenseModeBriefingPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/DefenseMode/DefenseModeBriefingPopup";
		}

		protected override string GetInjectName()
		{
			return "DefenseModeBriefingPopup";
		}
	}
}
