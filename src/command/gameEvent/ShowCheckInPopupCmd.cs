/*
 * Shows the check-in popup on the UI_2 popup camera and hands it the continue-queue callback from
 * the injected parameter.
 */
namespace rot.command.gameEvent
{
    public class ShowCheckInPopupCmd : BaseShowPopupCmd {

        public ShowCheckInPopupCmd() {

        }

        [Inject]
        public ShowPopupNotifyParameter parameter { get; set; }

        public override void Execute()
        {
            CheckInPopup popup = (CheckInPopup)GetInstance<CheckInPopup>();
            // Only onContinueQueue is passed on; a null parameter throws a NullReferenceException
            // here.
            popup.Show(this.parameter.onContinueQueue);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/CheckInPopup";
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
