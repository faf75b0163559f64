/*
 * Fills one weekday row of the hot-time schedule, showing the day name, the start and end time,
 * the doubled resource and an icon. Init must set the day index before the object is enabled,
 * because OnEnable reads the config for that index each time the row becomes visible. The row
 * whose index matches today's day number gets a highlighted background.
 */
using UnityEngine;
using drataTo.Utils;
using System;

public class DayDoubleResourcesView : MonoBehaviour {
    public UILabel lb_day;
    public UILabel lb_time;
    public UILabel lb_desc;
    public UISprite sp_icon;
    /// <summary>
    /// The day names are looked up by the same index used for the hot-time config, so index 0 shows
    /// MONDAY.
    /// </summary>
    readonly string[] TITTLE = {LocalizationText.MONDAY, LocalizationText.TUESDAY, LocalizationText.WEDNESDAY, LocalizationText.THURSDAY, LocalizationText.FRIDAY, LocalizationText.SATURDAY, LocalizationText.SUNDAY};
    UISprite bg;
    int index;

    void Awake() {
        bg = GetComponent<UISprite>();
    }

    public void Init(int index) {
        this.index = index;
    }

    void OnEnable() {
        Setup();
    }

    void Setup() {
        HotTimeDayConfig info = Core.Service.Get<ConfigManager>().GetEventConfig().GetHotTimeDayConfig(index);
        DateTime now = RotTime.GetCurrentTimeWithTimeZone();
        DoubleResoucesType type = info.GetResoucesType;
        float time = 0;
        string format = "{0}-{1}";
        // The row is highlighted when its index equals the number RotTime.GetInt gives for today's
        // DayOfWeek.
        string bgName = index == RotTime.GetInt(now.DayOfWeek) ? "bang lich sang" : "bang lich";
        string icon = (type == DoubleResoucesType.GOLD) ? "icon gold" : "hero icon";
        lb_day.text = TITTLE[index];
        lb_time.text = string.Format(format, Format(info.time[0] - time), Format(info.time[1] - time));
        lb_desc.text = "X2 " + (type == DoubleResoucesType.GOLD ? LocalizationText.HOT_TIME_GOLD_DROP : LocalizationText.HOT_TIME_HERO_DROP);
        bg.spriteName = bgName;
        sp_icon.spriteName = icon;
        sp_icon.MakePixelPerfect();
    }

    /// <summary>
    /// Turns a fractional hour into "H:MM". The whole part goes before the colon and the fraction
    /// is scaled to minutes. For example, 13.5 gives 13 and 30, so "13:30", and 9.25 gives "9:15".
    /// Minutes below 10 are zero-padded, and 0 becomes "00".
    /// </summary>
    string Format(float time) {
        int second = (int) time;
        int minute = (int)((time - second) * 60);
        string minString = minute > 0 ? (minute >= 10 ? minute.ToString() : "0" + minute.ToString()) : "00";
        return second + ":" + minString;
    }
}
