/*
 * Connects the special treasure popup to the buy-success signal: the popup's OnBuyPackSuccess is
 * added as a listener on register and removed on remove.
 */
using rot.main.giftbox;
using strange.extensions.mediation.impl;
using UnityEngine;

public class SpecialTreasurePopupMediator : Mediator {

    [Inject]
    public SpecialTreasurePopup specialTreasurePopup { get; set; }
    [Inject]
    public OnBuySpecialTreasurePackSuccessSignal onBuySpecialTreasurePackSuccessSignal { get; set; }

    public override void OnRegister()
    {
        this.onBuySpecialTreasurePackSuccessSignal.AddListener(specialTreasurePopup.OnBuyPackSuccess);
    }

    public override void OnRemove()
    {
        this.onBuySpecialTreasurePackSuccessSignal.RemoveListener(specialTreasurePopup.OnBuyPackSuccess);
    }

    /// <summary>
    /// Also removes the listener when the object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        OnRemove();
    }
}
