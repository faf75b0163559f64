// Shows the heroes one can register at the guild inn.

namespace rot.main.guild
{
	public class ShowGuildInnSelectTargetHeroCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildInnSelectTargetHeroPopup popup = GetInstance<GuildInnSelectTargetHeroPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildInnSelectTargetHeroPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildInnSelectTargetHeroPopup";
		}
	}
}
