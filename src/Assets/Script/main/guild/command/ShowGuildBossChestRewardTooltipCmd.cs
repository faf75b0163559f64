// Shows the rewards of a guild boss chest.
using System.Collections.Generic;

namespace rot.main.guild
{
	public class ShowGuildBossChestRewardTooltipCmd : BaseShowPopupCmd
	{
		[Inject]
		public List<GiftInfo> rewards { get; set; }

		public override void Execute()
		{
			GuildBossChestRewardTooltip popup = GetInstance<GuildBossChestRewardTooltip>();
			popup.Show(rewards);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/GuildBossChestRewardTooltip";
		}

		protected override string GetInjectName()
		{
			return "GuildBossChestRewardTooltip";
		}
	}
}
