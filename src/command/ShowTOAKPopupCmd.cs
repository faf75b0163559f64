/*
 * Shows the two-of-a-kind event popup with no arguments. The prefab path and the TwoOfAKindPopup
 * inject name come from the two overrides below.
 */
using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.command;
using rot.main.datamanager;

namespace rot.command
{
    public class ShowTOAKPopupCmd : BaseShowPopupCmd
    {
        public ShowTOAKPopupCmd()
        {
        }

        public override void Execute()
        {
            TwoOfAKindPopup popup = (TwoOfAKindPopup)GetInstance<TwoOfAKindPopup>();
            popup.Show();                        
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/TwoOfAKindPopup";
        }

        protected override string GetInjectName()
        {
            return "TwoOfAKindPopup";
        }
    }
}
