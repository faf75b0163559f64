/*
 * Shows the two-of-a-kind rule popup with no arguments, using its Event prefab path and the
 * TOAKRulePopup inject name.
 */
using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.command;
using rot.main.datamanager;

namespace rot.command
{
    public class ShowTOAKRulePopupCmd : BaseShowPopupCmd
    {
        public ShowTOAKRulePopupCmd()
        {
        }

        public override void Execute()
        {
            TOAKRulePopup popup = (TOAKRulePopup)GetInstance<TOAKRulePopup>();
            popup.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/TOAKRulePopup";
        }

        protected override string GetInjectName()
        {
            return "TOAKRulePopup";
        }
    }
}
