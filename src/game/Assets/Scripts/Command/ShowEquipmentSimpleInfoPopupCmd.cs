/*
 * Shows the simple equipment info popup on the UI_3 camera and passes along the injected parmeter
 * object. The other overrides give the prefab path and inject name used by the base class.
 */
using rot.main.view;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

namespace rot.command
{
	public class ShowEquipmentSimpleInfoPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public ShowEquipmentSimpleInfoParameter parmeter { get; set; }

		public override void Execute()
		{
			var popup = GetInstance<EquipmentSimpleInfoPopup>();
			popup.Show(parmeter);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Popup/EquipmentSimpleInfoPopup";
		}

		protected override string GetInjectName()
		{
			return "EquipmentSimpleInfoPopup";
		}

		protected override PopupCamera GetCamera()
		{
			return PopupCamera.UI_3;
		}
	}
}
