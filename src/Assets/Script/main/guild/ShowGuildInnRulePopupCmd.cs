// Shows the guild inn's rules.

namespace rot.main.guild
{
	public class ShowGuildInnRulePopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildInnRulePopup popup = GetInstance<GuildInnRulePopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildInnRulePopup";
		}

		protected override string GetInjectName()
		{
			return string.Empty;
		}
	}
}
