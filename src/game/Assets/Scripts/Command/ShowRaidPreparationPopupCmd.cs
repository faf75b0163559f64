/*
 * Shows the raid preparation popup from the RaidPreparation prefab with no arguments.
 * GetInjectName returns string.Empty.
 */
using rot.main.view;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

namespace rot.command
{
	public class ShowRaidPreparationPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			var popup = GetInstance<RaidPreparationPopup>();
			popup.Show();
		}

		protected override string GetAssetPath() 
		{
			return "GUIPrefabs/Popup/RaidPreparation";
		}

		protected override string GetInjectName() 
		{
			return string.Empty;
		}
	}
}
