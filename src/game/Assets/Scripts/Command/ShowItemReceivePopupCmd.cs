/*
 * Shows the item receive popup for the injected EquipmentConfigId and hands over the injected
 * onCloseDelegate with it. The overrides give the base class the prefab path and inject name.
 */
using rot.command.dispatchsignal;
using rot.main.view;
using rot.net;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

namespace rot.command
{
	public class ShowItemReceivePopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public EquipmentConfigId configId { get; set; }
		[Inject]
		public EventDelegate onCloseDelegate { get; set; }
		public override void Execute()
		{
			var popup = GetInstance<ItemReceivePopup>();
			popup.Show(configId, onCloseDelegate);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/ItemReceivePopup";
		}

		protected override string GetInjectName()
		{
			return "ItemReceivePopup";
		}
	}
}
