/*
 * Opens the equipment info popup on the UI_2 camera for the injected EquipmentCollectData.
 */
using rot.main.view;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

namespace rot.command
{
    public class ShowEquipmentInfoPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public EquipmentCollectData parameter{ get; set;}

        public override void Execute()
        {
            var popup = GetInstance<EquipmentInfoPopup>();
            // Every call passes a fresh six-element int array, all zeros, as the second argument.
            popup.Show(parameter, new int[6]);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Popup/EquipmentInfoPopup";
        }

        protected override string GetInjectName()
        {
            return "EquipmentInfoPopup";
        }

		protected override PopupCamera GetCamera()
		{
			return PopupCamera.UI_2;
		}
    }
}
