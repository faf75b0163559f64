/*
 * Shows the message popup with no arguments. The overrides give the base class the prefab path and
 * the MessagePopup inject name.
 */
using rot.main.view;
using strange.extensions.command.impl;

namespace rot.command
{
	public class ShowMessagePopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			var popup = GetInstance<MessagePopup>();

			popup.Show();
		}

		protected override string GetAssetPath() 
		{
			return "GUIPrefabs/Popup/MessagePopup";
		}

		protected override string GetInjectName() 
		{
			return "MessagePopup";
		}
	}
}
