/*
 * Daily free-gem reward popup that sits in a popup queue. Show displays today's and the next day's
 * reward and calls SetChecked on the manager. Update redraws the time remaining every frame. Ok
 * continues the queue. ToEvent opens the event popup on the CheckInGem tab and breaks the queue.
 */
using UnityEngine;
using drataTo.Utils;
using System.Collections;
using rot.main.datamanager;

public class FreeGemRewardPopup : BasePopup {
    public UILabel lb_remain;
    public UILabel lb_quantity;
    public UILabel lb_nextReward;
    public GameObject btn_toEvent;
    public GameObject btn_ok;
    public UITable table;

    ShowPopupNotifyParameter parameter;

    protected override void Awake() {
        base.Awake();
        UIEventListener.Get(btn_toEvent).onClick += ToEvent;
        UIEventListener.Get(btn_ok).onClick += Ok;
    }

    public void Show(ShowPopupNotifyParameter parameter) {
        NGUITools.SetActiveSelf(gameObject, true);
        this.parameter = parameter;
        lb_quantity.text = DataManager.CurrentDayReward.ToString();
        lb_nextReward.text = DataManager.NextDayReward.ToString();
        table.Reposition();
        // SetChecked runs whenever the popup is shown, whichever button the player then presses.
        DataManager.SetChecked();
    }

    void Update() {
        lb_remain.text = LocalizationText.TIME_REMAINING + " " + RemainTime;
    }

    /// <summary>
    /// The coroutine waits one frame after the show signal, then fetches the cached EventPopup and
    /// selects its CheckInGem tab. The queue is broken so later queued popups do not open over the
    /// event popup.
    /// </summary>
    void ToEvent(GameObject o) {
        Hide();
        Core.Service.Get<SignalManager>().showEventPopupSignal.Dispatch();
        RotCoroutiner.StartCoroutine(Delay());
        parameter.onBreakQueue.Execute();
    }

    void Ok(GameObject o) {
        Hide();
        parameter.onContinueQueue.Execute();
    }

    FreeGemDataManager DataManager {
        get {
            return Core.Service.Get<FreeGemDataManager>();
        }
    }

    string RemainTime {
        get {
            return Utils.LongTimeToString(DataManager.RemainTime, 2, 0, false);
        }
    }

    IEnumerator Delay() {
        yield return null;
        EventPopup eventPopup = Core.Service.Get<GameStaticData>().GetCachePopup(typeof(EventPopup)).GetComponent<EventPopup>();
        eventPopup.SetActiveEvent(rot.tools.gameEvent.GameEventType.CheckInGem);
    }
}
