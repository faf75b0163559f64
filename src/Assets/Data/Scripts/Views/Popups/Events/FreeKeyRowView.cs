/*
 * One row of the free-key event. id is set per row and picks the FreeKeyGift config. UpdateStatus
 * writes the time window and key count, and shows the claim button only while the window is open
 * and the key is unclaimed. It runs on enable, when the mediator's status signal fires, and from a
 * 30-second poll in Update. Claiming stores the id of the current gift and dispatches the claim
 * signal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.tools.gameEvent;
using rot.main.datamanager;
using System;
using drataTo.Utils;
public class FreeKeyRowView : View {
    const float DELAY = 30;
    public UILabel lb_note;
    public UILabel lb_key;
    public int id;
    public GameObject btn_claim;
    float time;

    void Awake() {
        UIEventListener.Get(btn_claim).onClick += Claim;
    }
    
    void OnEnable() {
        UpdateStatus();
    }

    public void UpdateStatus() {
        EventConfig eventConfig = Core.Service.Get<ConfigManager>().GetEventConfig();
        int id = this.id;
        FreeKeyGift info = eventConfig.GetFreeKeyGift(id);
        TimeSpan offset = Utils.GetTimeOffset();
        // Hours are zero-padded to two digits and given ":00". For example, time 9 with duration 3
        // shows "09:00" to "12:00".
        string from = TimeToString(info.time) + ":00";
        string to = TimeToString(info.time + info.duration) + ":00";
        lb_note.text = string.Format(LocalizationText.FREE_KEY_NOTE, info.keys, from, to);
        lb_key.text = info.keys.ToString();
        bool active = GameEventTool.InFreeKeyEventDuration(info);
        bool notClaim = !GameEventTool.HasClaimFreeKey(id);
        NGUITools.SetActive(btn_claim.gameObject, active && notClaim);
    }

    string TimeToString(int time) {
        return time >= 10 ? time.ToString() : "0" + time;
    }

    void Claim(GameObject o) {
        // The request uses the id of the gift whose window contains the current time, which is not
        // necessarily this row's id.
        Core.Service.Get<CacheServerRequestData>().claimFreeKeyId = GameEventTool.GetFreeKeyIDInCurrentTime();
        Core.Service.Get<SignalManager>().sendClaimFreeKeySignal.Dispatch();
    }

    /// <summary>
    /// About every 30 s the status is refreshed, but only if some free-key window is open now and
    /// its id differs from GameStaticData.freeKeyClaim. If no window is open (-1), nothing is
    /// refreshed.
    /// </summary>
    void Update() {
        if(time <= DELAY) {
            time += Time.deltaTime;

            if(time > DELAY) {
                time = 0;
                int id = GameEventTool.GetFreeKeyIDInCurrentTime();
                if(id != -1 && id != Core.Service.Get<GameStaticData>().freeKeyClaim) {
                    UpdateStatus();
                }
            }
        }
    }
}
