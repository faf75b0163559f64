/*
 * Shows the arena record popup with no arguments; the instance comes from the base GetInstance,
 * and this class supplies only its prefab path and inject name.
 */
using rot.main.view;

namespace rot.command {
    public class ShowSecondArenaRecordPopupCmd : BaseShowPopupCmd
    {
        public ShowSecondArenaRecordPopupCmd()
        {
        }
        public override void Execute()
        {
            ArenaRecordPopup instance = this.GetInstance<ArenaRecordPopup>();
            instance.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Arena/ArenaRecordPopup";
        }

        protected override string GetInjectName()
        {
            return "ArenaRecordPopup";
        }
    }
}
