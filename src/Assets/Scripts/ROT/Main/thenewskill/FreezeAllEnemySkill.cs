/*
 * Frame event 0 gathers the targets inside a circle of radius 100 around the caster and starts a
 * FreezeSkill lasting freezeDuration on each of them. The large radius makes the freeze reach
 * targets well beyond close range.
 */
using rot.effectEditor;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using rot.main.skill;

namespace rot.main.thenewskill
{
    public class FreezeAllEnemySkill : TheNewActiveSkillRoutine
    {
        private float damageRange = 100;

        public FreezeAllEnemySkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            DLog.Log("33333333 cast freeze all enemy");
            AddCallbackEvent(0, Callback);
        }

        [SkillAttribute("FreezeDuration")]
        public float freezeDuration { get; set; }

        public void Callback()
        {
            TransformComponent transform = new TransformComponent(selfTransform.absolutePos, Vector3.right, new CircleCollider(damageRange));
            DetermineTargetsInCollider(transform, ActionOnTarget);
        }

        public void ActionOnTarget(Artemis.Entity target)
        {
            // The third argument is passed as 0, and the duration comes from the freezeDuration
            // skill attribute.
            new FreezeSkill(self, target, 0, freezeDuration);
        }
    }
}
