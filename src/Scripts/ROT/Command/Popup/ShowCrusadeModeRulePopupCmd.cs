/*
 * Shows the crusade mode rule popup with no arguments, supplying the prefab path and inject name
 * that GetInstance uses.
 */
namespace rot.command {
    public class ShowCrusadeModeRulePopupCmd : BaseShowPopupCmd
    {
        public ShowCrusadeModeRulePopupCmd()
        {
        }

        public override void Execute()
        {
            CrusadeModeRulePopup instance = this.GetInstance<CrusadeModeRulePopup>();
            instance.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Popup/CrusadeModeRulePopup";
        }

        protected override string GetInjectName()
        {
            return "CrusadeModeRulePopup";
        }
    }
}
