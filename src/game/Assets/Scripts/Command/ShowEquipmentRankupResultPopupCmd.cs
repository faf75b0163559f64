/*
 * Shows the equipment rank-up result popup and passes the injected EquipmentRankupResultParameter
 * straight through. The overrides give the prefab path and inject name.
 */
using strange.extensions.command.impl;

namespace rot.command
{
	public class ShowEquipmentRankupResultPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public EquipmentRankupResultParameter param { get; set; }

		public override void Execute()
		{
			var popup = GetInstance<EquipmentRankupResultPopup>();
			popup.Show(param);
		}
		
		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/EquipmentRankupResultPopup";
		}

		protected override string GetInjectName()
		{
			return "EquipmentRankupResultPopup";
		}
	}
}
