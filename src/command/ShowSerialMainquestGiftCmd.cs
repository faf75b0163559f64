/*
 * Plays the serial main-quest reward sound, then shows the injected gift list in a
 * ReceiveGiftPopup built from the SerialMainquestGiftPopup prefab.
 */
using System.Collections.Generic;

using UnityEngine;

using strange.extensions.signal.impl;

using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.main.signals;

public class ShowSerialMainquestGiftCmd : BaseShowPopupCmd {

    [Inject]
    public List<GiftInfo> giftInfo {get;set;}

    public ShowSerialMainquestGiftCmd() {
    }

    public override void Execute()
    {
        SoundManager.Get().PlaySfx(UISfx.CLAIM_SERIAL_MAINQUEST_REWARD_EVENT);
        ReceiveGiftPopup popup = (ReceiveGiftPopup)GetInstance<ReceiveGiftPopup>();
        popup.Show(this.giftInfo);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/SerialMainquestGiftPopup";
    }

    protected override string GetInjectName()
    {
        // Uses a different inject name from ShowReceiveGiftPopupCmd, which shows the same popup
        // type under "ReceiveGift".
        return "SerialMainquestGift";
    }
}
