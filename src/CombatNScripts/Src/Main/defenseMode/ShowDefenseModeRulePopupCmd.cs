namespace rot.command.defense
{
	public class ShowDefenseModeRulePopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			DefenseModeRulePopup popup = GetInstance<DefenseModeRulePopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/DefenseMode/DefenseModeRulePopup";
		}

		protected override string GetInjectName()
		{
			return "DefenseModeRulePopup";
		}
	}
}
