/*
 * Shows the choose-platform popup by way of the shared popup command base. The three overrides
 * give that base the prefab path, an empty inject name and the UI_2 camera.
 */
using strange.extensions.command.impl;

namespace rot.main.login
{
    public class ShowChoosePlatformPopupCmd : BaseShowPopupCmd
    {
        public override void Execute()
        {
            ChoosePlatformPopup popup = GetInstance<ChoosePlatformPopup>();
            popup.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/ChoosePlatformPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }

        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
    }
}
