/*
 * Shows the crusade shop popup, which takes no arguments. The overrides give the base class its
 * prefab path and inject name.
 */
using strange.extensions.command.impl;

namespace rot.command
{
	public class ShowCrusadeShopPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			var popup = GetInstance<CrusadeShopPopup>();
			popup.Show();
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/CrusadeShopPopup";
		}

		protected override string GetInjectName()
		{
			return "CrusadeShopPopup";
		}
	}
}
