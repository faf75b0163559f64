/*
 * Puts the target into a knockback status for the given duration, but only if it is idle or
 * stunned at creation. The state itself does not change. The CC takes no effect parameter and no
 * timing events.
 */
using Drive.CharacterController;
using rot.web;
using static rot.utils.Tools;
using rot.main.characterstate.state;
using rot.main.components;
using rot.main.gameFlow;
using rot.main.componentgenerator;
using rot.main.systems.damagesystem;
using nFury.Utils.Core;
using rot.data.skilldata;
using nFury.Net;
using rot.main.gameEvent;
using rot.main.systems.skillsystem.buff;
using rot.tools.gameEvent;
using rot.main.actionQueue;
using rot.main.enviromentloop;

namespace rot.main.skill
{
    using rot.main.skill.timingEvent;
    using rot.utils;

    /// <summary>
    /// Apply BeingHit state when the target has no command.
    /// </summary>
    public class BeingHitWhenIdleForAlliances : CCRoutine
    {
        public BeingHitWhenIdleForAlliances(Artemis.Entity caster, Artemis.Entity self, float duration) : base(caster, self, 0, duration, StackType.NonStackRemoveOther, typeof(BeingHitWhenIdleForAlliances), true, null)
        {
            CharacterStateMachineComponent smc = self.GetComponent<CharacterStateMachineComponent>();
            // A target that is doing anything else gets no knockback status, and only the base CC
            // is set up.
            if (smc.CurrentState is IdleState || smc.CurrentState is StunState)
            smc.AddKnockbackStatusWithNoStateChange(duration);
        }
    }
}
