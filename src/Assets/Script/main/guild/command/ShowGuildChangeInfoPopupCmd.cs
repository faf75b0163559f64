// Shows the guild info editor (flag, colour, privacy).

namespace rot.main.guild
{
	public class ShowGuildChangeInfoPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildChangeInfoPopup popup = GetInstance<GuildChangeInfoPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildChangeInfoPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildChangeInfoPopup";
		}
	}
}
