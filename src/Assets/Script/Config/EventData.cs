/*
 * Pairs an event name with a float delay, both set once at construction.
 */
using UnityEngine;

public class EventData 
{
    public string eventName;
    public float delay;

    public EventData(string eventName, float delay)
    {
        this.eventName = eventName;
        this.delay = delay;
    }
}
