// Shows the guild inn (heroes lent and borrowed).

namespace rot.main.guild
{
	public class ShowGuildInnPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildInnPopup popup = GetInstance<GuildInnPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildInnPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildInnPopup";
		}
	}
}
