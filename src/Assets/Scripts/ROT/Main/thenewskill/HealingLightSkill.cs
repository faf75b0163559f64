/*
 * The effect runs in two steps over frame events. Event 0 chooses the target and spawns the effect
 * from slot 1 on it. Event 1 applies DealPreciseDamage of the caster's MaxHealth times
 * attackPowerMultiplier to that target. After the base update, OnUpdate moves the spawned effect
 * to the target's current world-view position. Candidates come from the group mapped from "a" for
 * the caster's group.
 */
using Artemis;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using rot.main.skill;

namespace rot.main.thenewskill
{
    public class HealingLightSkill : TheNewActiveSkillRoutine
    {
        public string healingEffect;
        public Entity healingTarget;
        public TransformComponent targetTrans;
        public GameObject healingEffectGO;
        public HealingLightSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            healingEffect = SetEffect(1);
            AddCallbackEvent(0, callback0);
            AddCallbackEvent(1, callback1);
        }

        public override void SetInterestingTarget()
        {
            SetInterestingTarget(Tools.GetGroupPerspectiveAdaption(self.Group, "a"));
        }

        public void callback0()
        {
            healingTarget = GetAutoTarget(-1, new Vector3());
            // When the first choice is tagged "p", a second choice is made, passing the first
            // one's Id.
            if (healingTarget.Tag == "p")
            {
                healingTarget = GetAutoTarget(healingTarget.Id, new Vector3());
            }
            targetTrans = healingTarget.GetComponent<TransformComponent>();
            healingEffectGO = ObjectPool.SpawnEffect(healingEffect, targetTrans.absolutePosWorldView);
        }

        public void callback1()
        {
            // callback1 uses the target stored by callback0, so event 0 must fire first.
            DealPreciseDamage(healingTarget, self.GetComponent<HealthComponent>().MaxHealth * attackPowerMultiplier);
        }

        public override void OnUpdate(float dt)
        {
            base.OnUpdate(dt);
            // targetTrans stays null until callback0 runs, so earlier updates leave the effect
            // untouched.
            if(targetTrans!=null)
            {
                healingEffectGO.transform.position = targetTrans.absolutePosWorldView;
            }
            
        }


    }
}
