using System.Collections.Generic;

namespace rot.command.defense
{
	// Shows what a wave's chest may hold.
	public class ShowDenfenseModeChestTooltipCmd : BaseShowPopupCmd
	{
		[Inject]
		public List<DefenseModeChestRewardConfig> rewardConfigs { get; set; }

		public override void Execute()
		{
			DefenseModeChestTooltip popup = GetInstance<DefenseModeChestTooltip>();
			popup.Show(rewardConfigs);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/DefenseMode/DefenseModeChestTooltip";
		}

		protected override string GetInjectName()
		{
			return "DefenseModeChestTooltip";
		}
	}
}
