/*
 * Popup with a friend's name and avatar, a button to visit their home and a button to send a
 * clover. Show stores the friend and a back callback, fills the view, and sets the clover buttons
 * by whether a clover was already sent to that user. SendCloverSuccess repeats that check after a
 * send to the shown user succeeds. The cooldown label shows the next-day time only while sending
 * is locked.
 */
using UnityEngine;

using SmartFoxClientAPI.Data;

using JsonFx.Json;
using drataTo.Utils.Core;
using rot.net;
using rot.main.datamanager;

public class FriendInfoPopup : BasePopup
{
    public UILabel lb_name;
    public UITexture avatar;
    public UILabel lb_clover;
    public UILabel lb_cooldown;

    public GameObject btn_home;
    public GameObject btn_clover;
    public GameObject btn_close;
    public GameObject btn_hideClover;

    private rot.main.datamanager.FriendData data;
    
    EventDelegate backDelegate;
    private const float DELAY = 1.0f;
    /// <summary>
    /// Frame time summed in Update; the cooldown label is refreshed once, when the sum first
    /// reaches DELAY.
    /// </summary>
    private float time;

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btn_close).onClick += Hide;
        UIEventListener.Get(btn_home).onClick += GoHome;
        UIEventListener.Get(btn_clover).onClick += SendClover;
    }

    public void Show(rot.main.datamanager.FriendData friendData, EventDelegate back)
    {
        data = friendData;
        backDelegate = back;
        NGUITools.SetActive(gameObject, true);
        ShowData();
        CheckLockSendClover();
    }

    private void ShowData()
    {
        lb_name.text = data.displayName;
        Utils.GetAvatar(data.avatar, avatar);
    }

    void Hide(GameObject o)
    {
        Hide();
    }

    void GoHome(GameObject o)
    {
        string[] parameters = new string[] {data.displayName, data.userId};
        // The visit confirmation gets the display name and user id, plus the back callback given
        // to Show.
        Service.Get<SignalManager>().showVisitUserConfirmPopupSignal.Dispatch(Purpose.SCENARIO_1, parameters, backDelegate);
    }

    private void SendClover(GameObject o)
    {
        Service.Get <FriendDataManager>().SendClover(data.userId, false);
    }

    private void CheckLockSendClover()
    {
        bool active = Service.Get <FriendDataManager>().IsSendClover(data.userId);
        // Once a clover is sent, the disabled clover button replaces the active one.
        NGUITools.SetActive(btn_hideClover, active);
        NGUITools.SetActive(btn_clover, !active);

        UpdateCooldownTime();
    }

    private void UpdateCooldownTime()
    {
        bool active = Service.Get <FriendDataManager>().IsSendClover(data.userId);
        lb_cooldown.text = string.Empty;
        if (active)
        {
            lb_cooldown.text = Utils.GetNextDayTime(1);
        }
    }

    public void SendCloverSuccess(string userID)
    {
        if (IsThisView(userID))
            CheckLockSendClover();
    }

    private bool IsThisView(string userID)
    {
        // Ignores successes for other users, or while the popup is hidden or has no friend.
        if (NGUITools.GetActive(gameObject) && data != null && data.userId == userID)
            return true;
        return false;
    }

    void Update()
    {
        if (data != null && time < DELAY)
        {
            time += Time.deltaTime;
            if (time >= DELAY)
                UpdateCooldownTime();
        }
    }
}
