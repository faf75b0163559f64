// Shows a guild boss dungeon's info.

namespace rot.main.guild
{
	public class ShowGuildDungeonInfoPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public int dungeonId { get; set; }

		public override void Execute()
		{
			GuildDungeonInfoPopup popup = GetInstance<GuildDungeonInfoPopup>();
			popup.Show(dungeonId);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildDungeonInfoPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildDungeonInfoPopup";
		}
	}
}
