/*
 * Shows the gift code error popup with the injected error string, using the GiftCodeErrorPopup
 * inject name and its Event prefab path.
 */
using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.command;
using rot.main.datamanager;

namespace rot.command
{
    public class ShowGiftCodeErrorPopupCmd : BaseShowPopupCmd
    {
        public ShowGiftCodeErrorPopupCmd()
        {
        }

        /// <summary>
        /// Error text passed straight to the popup's Show.
        /// </summary>
        [Inject]
        public string error { get; set; }

        public override void Execute()
        {
            GiftCodeErrorPopup popup = (GiftCodeErrorPopup)GetInstance<GiftCodeErrorPopup>();
            popup.Show(error);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/GiftCodeErrorPopup";
        }

        protected override string GetInjectName()
        {
            return "GiftCodeErrorPopup";
        }
    }
}
