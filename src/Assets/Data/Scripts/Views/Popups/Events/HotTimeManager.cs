/*
 * Keeps the daily hot-time countdowns, and is driven by SimTimeEngine ticks while Enable is true.
 * On the first tick after a reset it reads today's hours from the config. Before the window it
 * dispatches the prepare signal, and inside the window it starts the end countdown with the
 * seconds left. Each tick it counts down the prepare and end timers, notifies TIME observers at
 * most every 0.5 s, and posts chat notices at the 30, 15 and 5 minute marks and at zero. When the
 * prepare timer runs out, the end timer starts with the full window length.
 */
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils;
using drataTo.Utils.Scheduling;
using rot.main.datamanager;
using rot.tools;
using rot.tools.gameEvent;
using System;

public class HotTimeManager : Observable<HotTimeManager>, ISimTimeObserver {
    bool hasNotifyPrepare;

    /// <summary>
    /// Seconds before a start or end at which a notice is posted. The prepare and end checks share
    /// one working copy, threshold, which either setter refills.
    /// </summary>
    readonly float[] NOTIFY_THRESHOLD = {1800, 900, 300, 0};
    List<float> threshold = new List<float>();
    readonly float DELAY_NOTI = 0.5f;
    float prepareTimeInSecond = -1;
    float endTimeInSecond = -1;
    readonly Dictionary<Observer<HotTimeManager>, HashSet<int>> observers = new Dictionary<Observer<HotTimeManager>, HashSet<int>>();
    /// <summary>
    /// Throttle timers for observer updates: index 0 is for the prepare countdown and index 1 for
    /// the end countdown.
    /// </summary>
    readonly float[] time = new float[2];

    /// <summary>
    /// The constructor subscribes to sim-time ticks and registers the instance as a service, so
    /// creating it is enough to start it working.
    /// </summary>
    public HotTimeManager() {
        Core.Service.Get<SimTimeEngine>().RegisterSimTimeObserver(this);
        Core.Service.Set(this);
    }

    public bool Enable {
        get;
        set;
    }

    public bool IsDoubleResources {
        get;
        set;
    }

    public int GetPrepareTimeInSecond() {
        return (int) prepareTimeInSecond;
    }

    public int GetEndTimeInSecond() {
        return (int) endTimeInSecond;
    }

    /// <summary>
    /// The value is stored, observers hear TIME at once, and the throttle timer is set to zero so
    /// the next tick notifies again. The threshold list is refilled, which also resets the end
    /// countdown's remaining notices.
    /// </summary>
    public void SetPrepareTimeInSecond(int second) {
        prepareTimeInSecond = second;
        NotifyObservers(UpdateType.TIME.GetHashCode());
        time[0] = 0;
        threshold = new List<float>(NOTIFY_THRESHOLD);
    }

    public void SetEndTimeInSecond(int second) {
        endTimeInSecond = second;
        NotifyObservers(UpdateType.TIME.GetHashCode());
        time[1] = 0;
        threshold = new List<float>(NOTIFY_THRESHOLD);
    }

    /// <summary>
    /// Today's config is chosen by the day number RotTime.GetInt gives for the current DayOfWeek.
    /// </summary>
    public HotTimeDayConfig GetDayHotTimeConfig() {
        DateTime now = RotTime.GetCurrentTimeWithTimeZone();
        return Core.Service.Get<ConfigManager>().GetEventConfig().GetHotTimeDayConfig(RotTime.GetInt(now.DayOfWeek));
    }

    #region ISimTimeObserver Members

    public void OnSimTime(uint dt) {
        
        if(!Enable) {
            return;
        }

        var dayConfig = GetDayHotTimeConfig();

        // The clock is checked only once until hasNotifyPrepare is cleared again. t is the time in
        // fractional hours. For example, with a window of 20 to 22 at 20:30, t is 20.5, dif is
        // 0.5, and the end countdown becomes 2·3600 − 0.5·3600 = 5400 s. After the window ends,
        // neither branch runs.
        if(!hasNotifyPrepare) {
            DateTime now = RotTime.GetCurrentTimeWithTimeZone();
            int offset = 0;
            float t = now.Hour + now.Minute / 60.0f;
            
            if(t < dayConfig.time[0] - offset) {
                Core.Service.Get<SignalManager>().notifyPrepareHotTimeEventSignal.Dispatch();
            } else if(t >= dayConfig.time[0] - offset && t <= dayConfig.time[1] - offset) {
                float dif = t - (dayConfig.time[0] - offset);
                SetEndTimeInSecond((int)(((dayConfig.time[1] - dayConfig.time[0]) * 3600) - dif * 3600));
            }
            hasNotifyPrepare = true;
        }

        // dt is in milliseconds, so a dt of 50 becomes 0.05 s.
        float seconds = dt / 1000.0f;
        if(prepareTimeInSecond > 0) {
            prepareTimeInSecond -= seconds;
            time[0] -= seconds;
            CheckNotifyPrepare();
            
            if(time[0] <= 0 || prepareTimeInSecond <= 0) {
                NotifyObservers(UpdateType.TIME.GetHashCode());
                time[0] = DELAY_NOTI;
            }
            // When the prepare countdown reaches zero, the end countdown starts with the full
            // window length. hasNotifyPrepare is cleared so the next tick checks the clock again.
            if(prepareTimeInSecond <= 0) {
                SetEndTimeInSecond((int) ((dayConfig.time[1] - dayConfig.time[0]) * 3600));
                hasNotifyPrepare = false;
            }
        }

        if(endTimeInSecond > 0) {
            endTimeInSecond -= seconds;
            time[1] -= seconds;
            CheckNotifyEnd();
            if(time[1] <= 0 || endTimeInSecond <= 0) {
                NotifyObservers(UpdateType.TIME.GetHashCode());
                time[1] = DELAY_NOTI;
            }
        }
    }

    /// <summary>
    /// Scans from the smallest remaining threshold. A notice fires when the countdown is at most 1
    /// s below a threshold: 899.6 against 900 gives a diff of −0.4, so the 900 s notice is posted.
    /// The threshold is then removed so it fires only once, and break limits output to one notice
    /// per tick. A threshold of 0 uses the "available now" text.
    /// </summary>
    void CheckNotifyPrepare() {
        for(int i = threshold.Count - 1; i >= 0; i--) {
            var diff = prepareTimeInSecond - threshold[i];
            if(diff <= 0 && diff >= -1) {
                string text = string.Format(LocalizationText.NOTIFY_EVENT_AVAILABLE, "Hot Time", Utils.LongTimeToString((int) threshold[i], 2, 0, false));
                if(threshold[i] == 0) {
                    text = string.Format(LocalizationText.NOTIFY_EVENT_AVAILABLE_NOW, "Hot Time");
                }
                PublicMessageObject message = new PublicMessageObject();
                message.publicMessagePreviewType = PublicMessagePreviewType.ENABLE;
                message.message = text;
                message.roomName = Core.Service.Get<ChatDataManager>().currentRoom[ChatGroupType.NORMAL];
                Core.Service.Get<NotificationSystemManager>().NotifyEvent(message);
                threshold.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Same rule as CheckNotifyPrepare, applied to the end countdown with the end texts. It uses
    /// the same shared threshold list.
    /// </summary>
    void CheckNotifyEnd() {
        for(int i = threshold.Count - 1; i >= 0; i--) {
            var diff = endTimeInSecond - threshold[i];
            if(diff <= 0 && diff >= -1) {
                string text = string.Format(LocalizationText.NOTIFY_EVENT_END, "Hot Time", Utils.LongTimeToString((int) threshold[i], 2, 0, false));
                if(threshold[i] == 0) {
                    text = string.Format(LocalizationText.NOTIFY_EVENT_END_NOW, "Hot Time");
                }
                PublicMessageObject message = new PublicMessageObject();
                message.publicMessagePreviewType = PublicMessagePreviewType.ENABLE;
                message.message = text;
                message.roomName = Core.Service.Get<ChatDataManager>().currentRoom[ChatGroupType.NORMAL];
                Core.Service.Get<NotificationSystemManager>().NotifyEvent(message);
                threshold.RemoveAt(i);
                break;
            }
        }
    }
    #endregion

    #region Observer
    /// <summary>
    /// Each observer keeps a set of update types. Adding a type it already has changes nothing, and
    /// RemoveObserver drops every type at once.
    /// </summary>
    public void AddObserver(Observer<HotTimeManager> observer, int type) {
        if(observers.ContainsKey(observer)) {
            observers[observer].Add(type);
        } else {
            HashSet<int> set = new HashSet<int>();
            set.Add(type);
            observers.Add(observer, set);
        }
    }

    public void RemoveObserver(Observer<HotTimeManager> observer) {
        observers.Remove(observer);
    }

    /// <summary>
    /// Only observers registered for the given type get UpdateObserver.
    /// </summary>
    public void NotifyObservers(int type) {
        foreach(KeyValuePair<Observer<HotTimeManager>, HashSet<int>> observer in observers) {
            if(observer.Value.Contains(type)) {
                observer.Key.UpdateObserver(this, type);
            }
        }
    }
    #endregion

    /// <summary>
    /// Clearing the flag makes the next enabled tick check the clock against today's window again.
    /// </summary>
    public void Reset() {
        hasNotifyPrepare = false;
    }
}
