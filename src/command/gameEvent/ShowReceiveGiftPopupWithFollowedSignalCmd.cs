/*
 * Shows the injected gifts in a ReceiveGiftPopup, after playing whichever UISfx was injected
 * instead of a fixed sound. An injected delegate is passed along for the popup to use when it
 * closes. Same prefab and UI_3 camera as the other receive-gift commands, with an empty inject
 * name.
 */
using System.Collections.Generic;

using UnityEngine;

using strange.extensions.signal.impl;

using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.datamanager.gameEvent;
using rot.main.signals;

namespace rot.command.gameEvent
{
    public class ShowReceiveGiftPopupWithFollowedSignalCmd : BaseShowPopupCmd {

        [Inject]
        public EventDelegate onCloseDelegate {get;set;}

        [Inject]
        public List<GiftInfo> giftInfo { get; set; }

        [Inject]
        public UISfx sfx { get; set; }

        public ShowReceiveGiftPopupWithFollowedSignalCmd() {
        }

        public override void Execute()
        {
            // The sound comes from the dispatcher, so each caller picks its own claim sound.
            SoundManager.Get().PlaySfx(this.sfx);
            ReceiveGiftPopup popup = (ReceiveGiftPopup)GetInstance<ReceiveGiftPopup>();
            popup.Show(giftInfo, onCloseDelegate);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/ReceiveGiftPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }

        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_3;
        }
    }
}
