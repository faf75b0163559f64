/*
 * Describes hot-time windows. HotTimeDayConfig holds a day id, an hour pair and a type name that
 * GetResoucesType upper-cases and parses into DoubleResoucesType; Enum.Parse throws when no member
 * matches. BuffGoldDrop and BuffHeroDrop hold the raw day and hour rows.
 */
using System;

public class HotTimeDayConfig
{
    public int id { get; set; }
    public float[] time { get; set; }
    public string type { get; set; }

    public DoubleResoucesType GetResoucesType
    {
        get
        {
            return (DoubleResoucesType)Enum.Parse(typeof(DoubleResoucesType), this.type.ToUpper());
        }
    }
}

public class BuffGoldDrop
{
    public int dayOfWeek { get; set; }
    public double fromHour { get; set; }
    public double toHour { get; set; }
    public float rate { get; set; }
}

public class BuffHeroDrop : BuffGoldDrop
{
}
