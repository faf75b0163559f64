/*
 * Plays the event claim-reward sound, then shows the injected gift list in a ReceiveGiftPopup. The
 * popup is registered under the "ReceiveGift" inject name and shown on the UI_3 popup camera.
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
    public class ShowReceiveGiftPopupCmd : BaseShowPopupCmd {

        [Inject]
        public List<GiftInfo> giftInfo {get;set;}

        public ShowReceiveGiftPopupCmd() {
        }

        public override void Execute()
        {
            SoundManager.Get().PlaySfx(UISfx.EVENT_CLAIM_REWARD);
            ReceiveGiftPopup popup = (ReceiveGiftPopup)GetInstance<ReceiveGiftPopup>();
            popup.Show(this.giftInfo);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/ReceiveGiftPopup";
        }

        protected override string GetInjectName()
        {
            return "ReceiveGift";
        }

        /// <summary>
        /// UI_3 is also the camera used by the two other commands that show this same
        /// ReceiveGiftPopup prefab.
        /// </summary>
        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_3;
        }
    }
}
