/*
 * Stacking rules for skill effects, NonStackRemoveOther at 0 and StackExtend at 1.
 */
using rot.main.skill.service;
using rot.main.skill.service.projectiles;
using rot.tools.Chronos;
using UnityEngine;

namespace rot.main.skill {
    public enum StackType {
        NonStackRemoveOther,        // default
        StackExtend
    }
}
