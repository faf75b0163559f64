/*
 * Guild management menu with four actions: check join requests, change guild info, set a leader
 * and disband. The first three hide this popup and dispatch the signal that opens the matching
 * popup. Disband instead opens a confirm popup, and only its confirm callback hides this popup and
 * sends the disband request.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class GuildManagementPopup : BasePopup {
    public GameObject btn_checkRequest;
    public GameObject btn_changeInfo;
    public GameObject btn_setLeader;
    public GameObject btn_disband;

    public GameObject btn_close;

    protected override void Awake() {
        base.Awake();
        UIEventListener.Get(btn_checkRequest).onClick += CheckRequest;
        UIEventListener.Get(btn_changeInfo).onClick += ChangeInfo;
        UIEventListener.Get(btn_setLeader).onClick += SetLeader;
        UIEventListener.Get(btn_disband).onClick += Disband;
        UIEventListener.Get(btn_close).onClick += Hide;
    }

    public void Show() {
        NGUITools.SetActiveSelf(gameObject, true);
    }

    void CheckRequest(GameObject o) {
        Hide();
        Service.Get<SignalManager>().showGuildJoiningRequestPendingPopupSignal.Dispatch();
    }

    void ChangeInfo(GameObject o) {
        Hide();
        Service.Get<SignalManager>().showGuildChangeInfoPopupSignal.Dispatch();
    }

    void SetLeader(GameObject o) {
        Hide();
        Service.Get<SignalManager>().showGuildSetLeaderPopupSignal.Dispatch();
    }

    void Disband(GameObject o) {
        // Cancelling the confirm popup leaves this menu open, because Hide runs only inside the
        // confirm callback.
        EventDelegate yes = new EventDelegate(() => {
            Hide();
            Service.Get<SignalManager>().sendDisbandGuildSignal.Dispatch(new rot.net.model.send.SendDisbandGuild());
        });
        ConfirmPopupParameter parameter = new ConfirmPopupParameter(string.Empty,
            LocalizationText.GUILD_DISBAND_WARNING_CONTENT, null, yes, LocalizationText.CANCEL_UPCASE, LocalizationText.CONFIRM_UPCASE);
        Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(parameter);
    }

    /// <summary>
    /// Adapter with the GameObject parameter that the click listener requires, forwarding to the
    /// parameterless Hide.
    /// </summary>
    void Hide(GameObject o) {
        Hide();
    }
}
