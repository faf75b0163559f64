/*
 * Carries one float delay, set at construction and changeable afterwards.
 */
using UnityEngine;
using Artemis.Interface;

namespace rot.main.components
{
    public class TimerComponent : IComponent 
    {
        public float delay { get; set; }
        public TimerComponent(float delay) { this.delay = delay; }
    }
}
