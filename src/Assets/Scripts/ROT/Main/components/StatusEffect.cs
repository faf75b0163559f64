/*
 * Names the layers a status effect can attach to, from None at 0 through FollowHead at 4, each
 * value set explicitly.
 */
using rot.main.entities;
using UnityEngine;
using rot.tools.Chronos;
using rot.main.skill;
using rot.main.skill.service;
using rot.main.skill.service.projectiles;
using rot.main.datamanager;

namespace rot.main.components {
    public enum StatusEffectLayer {
        None = 0,
        Ground = 1,
        Body = 2,
        Head = 3,
        FollowHead = 4
    }
    
}
