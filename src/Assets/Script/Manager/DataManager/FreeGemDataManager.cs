/*
 * Reads state for the daily gem check-in event by combining three sources. The active event gives
 * timing and availability, the check-in gem config gives per-day rewards, and the user's check-in
 * data gives progress. Days without a configured reward resolve to a zero-gem placeholder rather
 * than null. The instance registers itself in the service locator when constructed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.net;
using rot.tools.gameEvent;

public class FreeGemDataManager
{
    /// <summary>
    /// Seconds from now, in the game's time zone, to the event's "to" time. It becomes negative
    /// after the end and needs an active event.
    /// </summary>
    public long RemainTime
    {
        get 
        {
            EventInfo info = GetEventInfo();
            DateTime now = RotTime.GetCurrentTimeWithTimeZone();
            DateTime endTime = Utils.ConvertStringToDateTime(info.to);
            return (long)(endTime - now).TotalSeconds;
        }
    }

    public bool IsEnable
    {
        get
        {
            return GetEventInfo() != null;   
        }
    }

    /// <summary>
    /// Reward for the day equal to the current check-in count; 0 when that day has no config entry.
    /// </summary>
    public int CurrentDayReward
    {
        get
        {
            return GetDayReward(Currentday).gem;
        }
    }

    public int NextDayReward
    {
        get
        {
            return GetDayReward(Currentday + 1).gem;
        }
    }

    public int Currentday
    {
        get
        {
            return GetData().checkInCount;
        }
    }

    /// <summary>
    /// Uses the number of configured day entries as the last rewarding day.
    /// </summary>
    public int MaxDayHasReward
    {
        get
        {
            ConfigManager configManager = Service.Get<ConfigManager>();
            int maxday = configManager.GetEventCheckInGemConfig().days.Count;
            return maxday;
        }
    }

    public int TotalGemCanReceive()
    {
        List<EventCheckInGemDay> eventCheckInGemDays = GetCheckInGemDays();
        int total = 0;
        for (int i = 0; i < eventCheckInGemDays.Count; i++)
        {
            total = total + eventCheckInGemDays[i].gem;
        }
        return total;
    }

    /// <summary>
    /// True only while the event is active, the check-in count is within the configured day count,
    /// and the justCheckedIn flag is set. SetChecked clears that flag.
    /// </summary>
    public bool IsNotifyHasReward
    {
        get
        {
            return IsEnable && Currentday <= MaxDayHasReward && GetData().justCheckedIn;
        }
    }

    public void SetChecked()
    {
        GetData().justCheckedIn = false;
    }

    public EventInfo GetEventInfo()
    {
        return Utils.GetCurrentEventByType(GameEventType.CheckInGem);
    }

    /// <summary>
    /// Falls back to a placeholder with gem 0 and id/day set to the requested day. Callers like
    /// NextDayReward can then read .gem past the last configured day.
    /// </summary>
    public EventCheckInGemDay GetDayReward(int day)
    {
        EventCheckInGemDay result = Service.Get<ConfigManager>().GetEventCheckInGemConfig().GetDayReward(day);
        if (result == null)
        {
            result = new EventCheckInGemDay();
            result.id = day;
            result.day = day;
            result.gem = 0;
        }
        return result;
    }

    public List<EventCheckInGemDay> GetCheckInGemDays()
    {
        List<EventCheckInGemDay> list = new List<EventCheckInGemDay>();
        foreach (KeyValuePair<string, EventCheckInGemDay> pair in Service.Get<ConfigManager>().GetEventCheckInGemConfig().days)
        {
            list.Add(pair.Value);
        }
        // Orders by day number ascending, independent of the config dictionary's enumeration
        // order.
        list.Sort(SortDay);
        return list;
    }

    /// <summary>
    /// Creates empty check-in data on the user record on first access, so callers always get a
    /// non-null object.
    /// </summary>
    public CheckInGemData GetData()
    {
        CheckInGemData checkInGemData = Service.Get<UserData>().eventData.checkInGemData;
        if (checkInGemData == null)
        {
            Service.Get<UserData>().eventData.checkInGemData = new CheckInGemData();
        }
        return Service.Get<UserData>().eventData.checkInGemData;
    }

    public FreeGemDataManager()
    {
        Service.Set<FreeGemDataManager>(this);
    }

    private int SortDay(EventCheckInGemDay a, EventCheckInGemDay b)
    {
        return a.day.CompareTo(b.day);
    }
}
