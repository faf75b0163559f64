/*
 * Shows the user binding popup for the injected login type, giving the popup command base the
 * prefab path and an empty inject name; the camera is not overridden.
 */
using strange.extensions.command.impl;

namespace rot.main.login
{
    public class ShowUserBindingPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public LoginType type { get; set; }

        public override void Execute()
        {
            UserBindingPopup popup = GetInstance<UserBindingPopup>();
            popup.Show(type);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/UserBindingPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }
    }
}
