/*
 * Sets GameStaticData.HasShowSpecialTreasurePopup, then shows the special treasure popup with the
 * injected notify parameter and an empty inject name.
 */
using rot.main.giftbox;
using rot.command;
using rot.main.datamanager;
using rot.main.giftbox.datamanager;

using drataTo.Utils.Core;

namespace rot.main.giftbox {
    public class ShowSpecialTreasurePopupCmd : BaseShowPopupCmd
    {
        public ShowSpecialTreasurePopupCmd() {
        }

        [Inject]
        public ShowPopupNotifyParameter parameter {get;set;}

        public override void Execute()
        {
            // The flag is set before the popup is fetched, so it is already true even if showing
            // the popup fails.
            Service.Get<GameStaticData>().HasShowSpecialTreasurePopup = true;

            SpecialTreasurePopup popup = (SpecialTreasurePopup)GetInstance<SpecialTreasurePopup>();
            popup.Show(this.parameter);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/GiftBoxEvent/SpecialTreasurePopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }
    }
}
