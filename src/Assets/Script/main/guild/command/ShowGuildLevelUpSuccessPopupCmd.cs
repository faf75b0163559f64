// Shows that the guild reached a new level.

namespace rot.main.guild
{
	public class ShowGuildLevelUpSuccessPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public int level { get; set; }

		public override void Execute()
		{
			GuildLevelUpSuccessPopup popup = GetInstance<GuildLevelUpSuccessPopup>();
			popup.Show(level);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildLevelUpSuccessPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildLevelUpSuccessPopup";
		}
	}
}
