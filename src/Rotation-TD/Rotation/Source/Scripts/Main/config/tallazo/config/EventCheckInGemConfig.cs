/*
 * Maps check-in day numbers to gem rewards. GetDayReward looks up the day's string form and
 * returns null for a day with no entry.
 */
using System.Collections.Generic;

public class EventCheckInGemConfig
{
    public Dictionary<string, EventCheckInGemDay> days = new Dictionary<string, EventCheckInGemDay>();

    public EventCheckInGemDay GetDayReward(int day)
    {
        string key = day.ToString();
        if (days.ContainsKey(key))
        {
            return days[key];
        }
        return null;
    }
}

public class EventCheckInGemDay
{
    public int id { get; set; }
    public int day { get; set; }
    public int gem { get; set; }
}
