/*
 * Shows the devil acquire result popup and passes the injected ShowDevilAcquireResultParameter
 * through unchanged. The two overrides give the base class the prefab path and inject name.
 */
using strange.extensions.command.impl;

namespace rot.command
{
	public class ShowDevilAcquireResultPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public ShowDevilAcquireResultParameter param { get; set; }

		public override void Execute()
		{
			var popup = GetInstance<DevilAcquireResultPopup>();
			popup.Show(param);
		}
		
		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/DevilAcquireResultPopup";
		}

		protected override string GetInjectName()
		{
			return "DevilAcquireResultPopup";
		}
	}
}
