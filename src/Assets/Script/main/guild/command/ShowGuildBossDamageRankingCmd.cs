// Shows the members' damage ranking on a guild boss.

namespace rot.main.guild
{
	public class ShowGuildBossDamageRankingCmd : BaseShowPopupCmd
	{
		[Inject]
		public int dungeonId { get; set; }

		public override void Execute()
		{
			GuildBossDamageRankingPopup popup = GetInstance<GuildBossDamageRankingPopup>();
			popup.Show(dungeonId);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildBossDamageRankingPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildBossDamageRankingPopup";
		}
	}
}
