/*
 * Event hub popup that shows a tab for each currently active event, red-dot notifications for
 * claimable gifts, and the server clock. On Show it refreshes the dots, then shows or hides each
 * tab according to its IsEnableEvent check and repositions the table to close the gaps. While
 * open, Update rechecks the dots every half second and redraws the server time every frame.
 * SetActiveEvent lets other code switch to a given event's tab.
 */
using UnityEngine;
using drataTo.Utils;
using rot.tools.gameEvent;

public class EventPopup : BasePopup {
    const float DELAY = 0.5f;
    public GameObject notify_levelUp;
    public GameObject notify_newbie;
    public GameObject notify_freekey;
    public GameObject notify_scenarioClear;
    public GameObject notify_incharge;
    public GameObject btn_close;
    public UILabel lb_serverTime;
    public UITable table;
    public UIPanel panel;
    AbsItemEnable[] itemViews;
    EventPopupItemView[] eventTab;
    UIToggle[] toggles;
    float time;
    bool isInit = true;

    protected override void Awake() {
        base.Awake();
        // Passing true also collects inactive children, so tabs hidden earlier can be shown again
        // later.
        itemViews = table.GetComponentsInChildren<AbsItemEnable>(true);
        eventTab = table.GetComponentsInChildren<EventPopupItemView>(true);
        toggles = GetComponentsInChildren<UIToggle>();
        UIEventListener.Get(btn_close).onClick += Close;
    }

    public void Show() {
        // The panel is given the next depth only on the first Show. Later shows keep that depth.
        if(isInit){
            Utils.ShowPanelWithNextDepth(panel);
            isInit = false;
        }

        NGUITools.SetActive(gameObject, true);
        CheckNotify();
        CheckEventDuration();
        time = 0;
    }

    void CheckEventDuration() {
        for(int i = 0; i < itemViews.Length; i++) {
            if(itemViews[i].IsEnableEvent()) {
                itemViews[i].Show();
            } else {
                itemViews[i].Hide();
            }
        }
        // Reposition runs after every show or hide, so the hidden tabs leave no holes in the
        // layout.
        table.Reposition();
    }

    void Close(GameObject o) {
        Hide();
    }

    /// <summary>
    /// time counts up to DELAY and is reset to 0 after each check, so the notification dots refresh
    /// about every 0.5 s. Show also resets it, which restarts that interval.
    /// </summary>
    protected void Update() {
        if(time < DELAY) {
            time += Time.deltaTime;
            if(time >= DELAY) {
                CheckNotify();
                time = 0;
            }
        }
        UpdateServerTime();
    }

    void CheckNotify() { 
        NGUITools.SetActive(notify_newbie, GameEventTool.HasNewbieGiftCanClaim());
        NGUITools.SetActive(notify_freekey, GameEventTool.HasFreeKeyGiftCanClaim());
        NGUITools.SetActive(notify_levelUp, GameEventTool.HasLevelUpGiftCanClaim());
        NGUITools.SetActive(notify_scenarioClear, GameEventTool.HasScenarioClearGiftCanClaim());
        NGUITools.SetActive(notify_incharge, GameEventTool.HasInchargeGiftCanClaim());
    }

    /// <summary>
    /// Selects the toggle of the first tab whose type matches. If no tab matches, nothing changes.
    /// </summary>
    public void SetActiveEvent(GameEventType type) {
        for(int i = 0; i < eventTab.Length; i++) {
            if(eventTab[i].type == type) {
                eventTab[i].GetComponent<UIToggle>().value = true;
                break;
            }
        }
    }

    void UpdateServerTime() {
        string time = Utils.TimeToString(RotTime.GetCurrentTimeWithTimeZone());
        lb_serverTime.text = string.Format(LocalizationText.SERVER_TIME_FORMAT, time);
    }
}
