/*
 * Runs a countdown to the next free-key window and posts chat notifications at 10 minutes, 5
 * minutes and zero. On each sim tick it picks the first configured gift whose end hour is still
 * ahead. On the first tick after a reset, it starts either a prepare countdown to the start hour
 * or an end countdown to the window's end. When the prepare countdown finishes, the end countdown
 * starts; when the end countdown finishes, Reset makes the next tick pick the following gift. Each
 * countdown refills the threshold list so every notice fires once per countdown.
 */
using System.Collections.Generic;
using drataTo.Utils.Scheduling;
using drataTo.Utils.Core;

public class FreeKeyManager : ISimTimeObserver
{
    private const float Notify10MinThreadHolt = 600; //10*60
    private const float Notify05MinThreadHolt = 300; //5*60
    private const float AnnounceThreadHolt = 0;

    /// <summary>
    /// Thresholds in seconds, copied into threshold when a countdown starts.
    /// </summary>
    private float[] NOTIFY_THRESHOLD = new float[] { 
	Notify10MinThreadHolt, 
	Notify05MinThreadHolt, 
	AnnounceThreadHolt };

    private bool hasInit;
    /// <summary>
    /// Thresholds not yet announced for the current countdown. It stays empty until a countdown
    /// starts or Reset runs.
    /// </summary>
    private List<float> threshold = new List<float>();

    /// <summary>
    /// Negative values mean the countdown is inactive; only positive values are counted down.
    /// </summary>
    private float prepareTime = -10000000;
    private float endTime = -100000000;

    /// <summary>
    /// dt is in milliseconds and is converted to seconds when subtracted.
    /// </summary>
    public void OnSimTime(uint dt)
    {
        FreeKeyGift freeKeyGift = GetNextFreeKeyGift();
        if(freeKeyGift != null)
        {
            if (!hasInit)
            {
                System.DateTime timeNow = RotTime.GetCurrentTimeWithTimeZone();
                // Gift time and duration are hours of the day. For example, at 13:30 with time 15,
                // the remaining 1.5 hours become 5400 seconds of prepare time.
                if (timeNow.Hour < freeKeyGift.time)
                {
                    float now = timeNow.Hour + (float)timeNow.Minute / 60;
                    float remainTime = freeKeyGift.time - now;
                    SetPrepareTime((int)(remainTime * 3600));
                }
                else if (timeNow.Hour < freeKeyGift.time + freeKeyGift.duration)
                {
                    float now = (float)timeNow.Hour + (float)timeNow.Minute / 60;
                    float remainTime = (freeKeyGift.time + freeKeyGift.duration) - now;
                    SetEndTime((int)(remainTime * 3600));
                }
                // Set even if neither branch ran, so the start point is computed only once per
                // reset.
                hasInit = true;
            }

            if (prepareTime > 0)
            {
                this.prepareTime -= (float)dt / 1000;
                CheckNotify(prepareTime, LocalizationText.NOTIFY_EVENT_AVAILABLE, LocalizationText.NOTIFY_EVENT_AVAILABLE_NOW);
                if (this.prepareTime <= 0)
                {
                    // The window opens, so the end countdown starts at the full duration and the
                    // thresholds are refilled.
                    SetEndTime(freeKeyGift.duration * 3600);
                }
            }

            if (endTime > 0)
            {
                endTime -= (float)dt / 1000;
                CheckNotify(endTime, LocalizationText.NOTIFY_EVENT_END, LocalizationText.NOTIFY_EVENT_END_NOW);
                if (endTime <= 0)
                {
                    // Clears both countdowns and hasInit, so the next tick recomputes from the
                    // clock and can select the next gift.
                    Reset();
                }
            }
        }
    }

    /// <summary>
    /// Walks thresholds from the end of the list, that is 0, then 300, then 600. It announces the
    /// first one the time has just crossed, within one second below it. The announced threshold is
    /// removed so it can't repeat, and at most one notice goes out per call.
    /// </summary>
    private void CheckNotify(float time, string availableFormat, string availableNowFormat)
    {
        for (int i = threshold.Count - 1; i >= 0; --i)
        {
            float diff = time - this.threshold[i];
            if (diff <= 0 && diff >= -1)//one second
            {
                string message = string.Format(availableFormat,
                    Localization.Get("FREE_KEY"),
                    Utils.LongTimeToString((int)this.threshold[i], 2, 0, false));

                // At zero, the "now" format replaces the countdown message, which is built with
                // the threshold formatted as time.
                if (this.threshold[i] == AnnounceThreadHolt)
                {
                    message = string.Format(availableNowFormat, Localization.Get("FREE_KEY"));
                }

                PublicMessageObject publicMessageObject = new PublicMessageObject();
                publicMessageObject.publicMessagePreviewType = PublicMessagePreviewType.ENABLE;
                publicMessageObject.message = message;
                publicMessageObject.roomName = Service.Get<ChatDataManager>().currentRoom[ChatGroupType.NORMAL];

                Service.Get<NotificationSystemManager>().NotifyEvent(publicMessageObject);
                threshold.RemoveAt(i);
                break;
            }
        }
    }

    public void Reset()
    {
        this.threshold = new List<float>(NOTIFY_THRESHOLD);
        hasInit = false;
        prepareTime = -100000;
        endTime = -100000;
    }

    public void SetPrepareTime(int second)
    {
        this.prepareTime = second;
        this.threshold = new List<float>(NOTIFY_THRESHOLD);
    }

    public void SetEndTime(int second)
    {
        this.endTime = second;
        this.threshold = new List<float>(NOTIFY_THRESHOLD);
    }

    /// <summary>
    /// Needs SimTimeEngine to be registered already, then registers itself as a sim-time observer
    /// and as a service.
    /// </summary>
    public FreeKeyManager()
    {
        Service.Get<SimTimeEngine>().RegisterSimTimeObserver(this);
        Service.Set<FreeKeyManager>(this);
    }

    /// <summary>
    /// Returns the first gift, in config order, whose end hour is later than the current hour, or
    /// null when none is left today.
    /// </summary>
    private FreeKeyGift GetNextFreeKeyGift()
    {
        FreeKeyGift resultEvent = null;
        EventConfig eventConfig = Service.Get<ConfigManager>().GetEventConfig();
        System.DateTime timeNow = RotTime.GetCurrentTimeWithTimeZone();

        List<FreeKeyGift> listEvent = eventConfig.GetFreeKeyGifts();

        for (int i = 0; i < listEvent.Count; i++)
        {
            FreeKeyGift freeKeyGift = listEvent[i];
            if (timeNow.Hour < freeKeyGift.time + freeKeyGift.duration)
            {
                return freeKeyGift ;
            }
        }

        return resultEvent;
    }
}
