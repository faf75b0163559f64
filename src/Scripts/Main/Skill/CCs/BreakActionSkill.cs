/*
 * Cancels whatever the target is doing. It forces the attack trigger to break, drops queued
 * inputs, and deactivates and removes all active skills. All of this happens at creation, with no
 * resistance check and no undo on exit.
 */
using rot.main.skill.timingEvent;
using rot.main.components;
using rot.main.characterstate.state;
using nFury.Remote.util;
using rot.data.skilldata;
using rot.main.enviromentloop;
using Drive.CharacterController;

namespace rot.main.skill
{
    public class BreakActionSkill : CCRoutine
    {
        CharacterStateMachineComponent smc;
        public BreakActionSkill(Artemis.Entity caster, Artemis.Entity self, float effectParameter, float duration, params ITimingEvent[] events)
                                : base(caster, self, effectParameter, duration, StackType.NonStackRemoveOther, typeof(BreakActionSkill), false, events)
        {
            smc = self.GetComponent<CharacterStateMachineComponent>();
            smc.forceBreakAttackTrigger = true;
            selfAttackComp.inputQueue.Clear();
            // Each skill is marked inactive before the list is cleared, so any other holder of the
            // skill objects sees them stopped. Walking backwards from the end is harmless here.
            for (int i = selfAttackComp.activeSkillList.Count - 1; i >= 0; i--)
            {
                selfAttackComp.activeSkillList[i].IsActive = false;
            }
            selfAttackComp.activeSkillList.Clear();
        }
    }
}
