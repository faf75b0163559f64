/*
 * Roots an entity: it sets the movement component's rooted flag, locks its agent and shows a
 * pooled rooted effect parented to the character. OnExit undoes all three before the base exit.
 * Resistance is rolled from immunity and ccResistance; a resisted root sets nothing and OnExit
 * returns early.
 */
using UnityEngine;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.skill.timingEvent;

namespace rot.main.skill
{
    public class RootSkill : CCRoutine
    {
        GameObject go;

        public RootSkill(Artemis.Entity caster, Artemis.Entity self,
            float effectParameter, float duration, params ITimingEvent[] events)
            : base(caster, self, effectParameter, duration, StackType.StackExtend, typeof(RootSkill), false, events)
        {
            if (isResisted)
            {
                return;
            }
            var mc = self.GetComponent<MovementComponent>();
            mc.rootedStatus = true;
            go = ObjectPool.SpawnEffect(Service.Get<EffectPathManager>().RootedEffect,
                self.GetComponent<TransformComponent>().absolutePosWorldView);
            // Parenting makes the effect follow the character. The GameObject is kept in go so
            // OnExit can return it to the pool.
            go.transform.parent = self.GetComponent<CharacterMediatorComponent>().GetGameObject().transform;
            var agentc = self.GetComponent<AgentComponent>();
            agentc.LockAgent();
        }

        public override void OnExit()
        {
            if (isResisted)
            {
                return;
            }
            var mc = self.GetComponent<MovementComponent>();
            mc.rootedStatus = false;
            var agentc = self.GetComponent<AgentComponent>();
            agentc.UnlockAgent();

            ObjectPool.Recycle(go);

            base.OnExit();
        }


        public override void Stack(float effectParameter, float duration)
        {
            // Reapplying keeps the longer remaining time rather than adding: 1.5 s left and a new
            // 3 s gives 3 s, while 4 s left and a new 2 s stays at 4 s.
            CCDuration = Mathf.Max(duration, CCDuration);
        }

        public override bool IsResisted()
        {
            HealthComponent healthComponent = self.GetComponent<HealthComponent>();
            if (healthComponent.Immunity)
            {
                return true;
            }
            return healthComponent.ccResistance > rot.utils.Tools.Random.RangeFloat(0f, 1f);
        }

        protected override CharacterStatus GetCharacterStatus()
        {
            return CharacterStatus.Root;
        }
    }
}
