/*
 * Declares four StrangeIoC signals for attaching and removing passive routines and for applying
 * and removing CC effects, plus the parameter objects three of them carry. Those parameter classes
 * sit in the global namespace, outside rot.main.signals, and are plain holders: each constructor
 * copies its arguments into public fields unchanged, so a null entity, type or event array stays
 * null, and every field stays writable after the object is dispatched.
 */
using Artemis;
using rot.main.skill.timingEvent;
using rot.main.thenewskill;
using strange.extensions.signal.impl;
using System;

namespace rot.main.signals
{
    public class OnAttachPassiveSignal : Signal<OnAttachPassiveParameters>
    {
    }

    public class OnRemovePassiveSignal : Signal<OnRemovePassiveParameters>
    {
    }

    public class OnApplyCCSignal : Signal<OnApplyCCParameters>
    {
    }

    /// <summary>
    /// Unlike the other three signals, this one takes raw arguments rather than a parameter object:
    /// an int followed by a System.Type.
    /// </summary>
    public class OnRemoveCCSignal : Signal<int, System.Type>
    {
    }
}

public class OnApplyCCParameters
{
    public Entity target;
    public Entity caster;
    public float effectParameter;
    public float duration;
    public System.Type type;
    public ITimingEvent[] events;

    public OnApplyCCParameters(Entity target ,Entity caster, float effectParameter, float duration,System.Type type, ITimingEvent[] events)
    {
        this.target = target;
        this.caster = caster;
        this.effectParameter = effectParameter;
        this.duration = duration;
        this.type = type;
        this.events = events;
    }
}

public class OnAttachPassiveParameters
{
    public PassiveRoutine passiveSkill;
    public Entity target;

    public OnAttachPassiveParameters(PassiveRoutine passiveSkill, Entity target)
    {
        this.passiveSkill = passiveSkill;
        this.target = target;
    }
}

public class OnRemovePassiveParameters
{
    public PassiveRoutine passiveSkill;
    public OnRemovePassiveParameters(PassiveRoutine passiveSkill)
    {
        this.passiveSkill = passiveSkill;
    }
}
