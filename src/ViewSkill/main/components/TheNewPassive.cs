/*
 * Declares enums for hero race, stun kind, and the timing and triggering event of a passive, each
 * numbered from 0 in declaration order.
 */
using UnityEngine;
using NullClass;

using rot.main.entities;

using rot.effectEditor;
using rot.tools.json;
using Event = rot.effectEditor.Event;

namespace rot.main.components {
    public enum heroRace {
        Devil,      //Quỷ
        Human,      //Người
        Furry,      //Thú
        Spirit      //Hồn
    }

    /// <summary>
    /// none is 0, so a stun ID that was never set reads as none.
    /// </summary>
    public enum stunIDCode {
        none,
        freeze,
        knock,
        stun,
    }

    public enum TheNewPassiveTiming {
        Periodical,
        DelayAfterEvent,
        Custom
    }

    public enum TheNewPassiveEvent {
        Die,
        NormalAttack,
        GetDef,
        SkillDamage,
        ReceivedDamage
    }
}
