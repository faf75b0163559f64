/*
 * Shows the two-of-a-kind receive popup with the injected parameters, using its Event prefab path
 * and the TOAKReceivePopup inject name.
 */
using strange.extensions.context.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;

using rot.command;
using rot.main.datamanager;
using rot.main.signals;

namespace rot.command
{
    public class ShowTOAKReceivePopupCmd : BaseShowPopupCmd
    {
        public ShowTOAKReceivePopupCmd()
        {
        }

        /// <summary>
        /// Passed unchanged to TOAKReceivePopup.Show; this command does not read it.
        /// </summary>
        [Inject]
        public ShowTOAKReceivePopupParameters data { get; set; }

        public override void Execute()
        {
            TOAKReceivePopup popup = (TOAKReceivePopup)GetInstance<TOAKReceivePopup>();
            popup.Show(this.data);                        
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/TOAKReceivePopup";
        }

        protected override string GetInjectName()
        {
            return "TOAKReceivePopup";
        }
    }
}
