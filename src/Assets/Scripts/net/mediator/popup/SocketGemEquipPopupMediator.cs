/*
 * Connects signals to SocketGemEquipPopup while registered. A gem selection reaches
 * ShowSelectedToEquip, and both insert and replace successes reach OnSetGemSuccess.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.net.model.send;
using rot.net.model.response;
using rot.main.signals;

public class SocketGemEquipPopupMediator : Mediator {
    [Inject]
    public SocketGemEquipPopup view { set; get; }

    [Inject]
    public ShowSocketGemSelectedToEquipSignal showSelectedToEquipSignal { get; set; }

    [Inject]
    public OnInsertSocketGemSuccessSignal onInsertSocketGemSuccessSignal { get; set; }

    [Inject]
    public OnReplaceSocketGemSuccessSignal onReplaceSocketGemSuccessSignal { get; set; }

    public override void OnRegister() {
        showSelectedToEquipSignal.AddListener(OnShowSelectedToEquip);

        onInsertSocketGemSuccessSignal.AddListener(OnSetGemSuccess);
        // Both outcomes share one handler because the popup reacts the same way: it reopens the
        // comparer and exits.
        onReplaceSocketGemSuccessSignal.AddListener(OnSetGemSuccess);
    }

    public override void OnRemove() {
        showSelectedToEquipSignal.RemoveListener(OnShowSelectedToEquip);

        onInsertSocketGemSuccessSignal.RemoveListener(OnSetGemSuccess);
        onReplaceSocketGemSuccessSignal.RemoveListener(OnSetGemSuccess);
    }

    /// <summary>
    /// OnDestroy also calls OnRemove, so all three listeners are detached when the object is
    /// destroyed.
    /// </summary>
    void OnDestroy() {
        OnRemove();
    }

    private void OnShowSelectedToEquip(GemCollectData gem) {
        view.ShowSelectedToEquip (gem);
    }

    private void OnSetGemSuccess() {
        view.OnSetGemSuccess();
    }
}
