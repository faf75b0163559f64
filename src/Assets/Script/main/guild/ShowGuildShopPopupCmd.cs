// Shows the guild shop (bought with guild coins); OnGuildShopBuyResponseCmd finds it by its name.

namespace rot.main.guild
{
	public class ShowGuildShopPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			GuildShopPopup popup = GetInstance<GuildShopPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildShopPopup";
		}

		protected override string GetInjectName()
		{
			return "GuildShopPopup";
		}
	}
}
