/*
 * A single frame event chooses a target from the group mapped from "a", asking again when the
 * first choice is tagged "p". It spawns the effect from slot 0 on the target and at once applies
 * DealPreciseDamage of the caster's MaxHealth times attackPowerMultiplier. After that, OnUpdate
 * keeps the effect on the target's current world-view position.
 */
using Artemis;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using rot.main.skill;

namespace rot.main.thenewskill
{
    public class HealingSunSkill : TheNewActiveSkillRoutine
    {
        public string healingEffect;
        public GameObject healingEffectGO;
        public TransformComponent targetTrans;
        public HealingSunSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) 
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            healingEffect = SetEffect(0);
            AddCallbackEvent(0, Callback);
        }

        public override void SetInterestingTarget()
        {
            SetInterestingTarget(Tools.GetGroupPerspectiveAdaption(self.Group, "a"));
        }

        public void Callback()
        {
            Entity healingTarget = GetAutoTarget(-1, new Vector3());
            if (healingTarget.Tag == "p")
            {
                healingTarget = GetAutoTarget(healingTarget.Id, new Vector3());
            }
            // The target's transform is kept in a field so OnUpdate can follow the target after
            // this callback returns.
            targetTrans = healingTarget.GetComponent<TransformComponent>();
            healingEffectGO = ObjectPool.SpawnEffect(healingEffect, targetTrans.absolutePosWorldView);
            DealPreciseDamage(healingTarget, self.GetComponent<HealthComponent>().MaxHealth * attackPowerMultiplier);
        }

        public override void OnUpdate(float dt)
        {
            base.OnUpdate(dt);
            // Before the callback has run, targetTrans is null and the effect is not moved.
            if (targetTrans != null)
            {
                healingEffectGO.transform.position = targetTrans.absolutePosWorldView;
            }

        }
    }
}
