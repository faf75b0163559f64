/*
 * Sets GameStaticData.HasShowEventPackagePopup, then shows the event package popup with the
 * injected notify parameter and an empty inject name.
 */
using rot.main.giftbox;
using rot.command;
using rot.main.datamanager;
using rot.main.giftbox.datamanager;

using drataTo.Utils.Core;

namespace rot.main.giftbox
{
    public class ShowEventPackagePopupCmd :  BaseShowPopupCmd
    {
        public ShowEventPackagePopupCmd()
        {
        }

        [Inject]
        public ShowPopupNotifyParameter Parameter {get;set;}

        public override void Execute()
        {
            // The flag is set before the popup is fetched, so it is already true even if creating
            // or showing the popup fails.
            Service.Get<GameStaticData>().HasShowEventPackagePopup = true;
            EventPackagePopup popup = (EventPackagePopup)GetInstance<EventPackagePopup>();
            popup.Show(this.Parameter);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/GIftBoxEvent/EventPackagePopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }
    }
}
