/*
 * Works out how many seconds remain until the first configured hot-time hour of today and stores
 * that count in HotTimeManager.
 */
using System;
using UnityEngine;

using drataTo.Utils.Core;

using rot.main.datamanager;
using rot.datamanager.gameEvent;
using rot.main.datamanager.gameEvent;

using strange.extensions.command.impl;

public class NotifyPrepareHotTimeEventCmd : Command {

    public NotifyPrepareHotTimeEventCmd()
    {
    }

    public override void Execute()
    {
        DateTime currentDateAndTime = RotTime.GetCurrentTimeWithTimeZone();

        HotTimeDayConfig dayConfig = Service.Get<HotTimeManager>().GetDayHotTimeConfig();

        // Casting TotalDays to int truncates to whole days, which gives the start of the current
        // day counted from Utils.epoch; time[0] hours are then added. Example: now is epoch +
        // 10.75 days (10 d 18 h) and time[0] = 20, so the target is 10 d 20 h and the stored value
        // is 7200. The config must hold at least one entry.
        DateTime earliestHotTimeToday = Utils.epoch.AddDays((int)(currentDateAndTime - Utils.epoch).TotalDays).AddHours(dayConfig.time[0]);
        Service.Get<HotTimeManager>().SetPrepareTimeInSecond((int)(earliestHotTimeToday - currentDateAndTime).TotalSeconds);
    }
}
