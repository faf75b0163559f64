/*
 * Drops a series of circular damage zones at random spots around one auto-targeted point, spawning
 * an effect for each, and later damages whatever stands in each zone. The frame events are split
 * in half: each event in the first half creates one zone, and each event in the second half
 * resolves one zone in creation order, so the damAreas list and the damCount cursor tie the two
 * halves together.
 */
using System;
using System.Collections.Generic;
using rot.effectEditor;
using rot.main.attachment;
using rot.main.components;
using rot.main.skill;
using rot.utils;
using UnityEngine;
using TEventType = System.String;

namespace rot.main.thenewskill
{
    public class InfernoShoutSkill : TheNewActiveSkillRoutine
    {
        private string effect;
        private float damageRange = 2.5f;

        public InfernoShoutSkill(Artemis.Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            effect = SetEffect(0);
            // With 6 events, hits is 3: events 0-2 create zones and events 3-5 deal damage. With
            // an odd count, the last event gets no callback.
            int hits = eventCallback.Count / 2;
            for (int i = 0; i < hits; i++)
            {
                AddCallbackEvent(i, CallbackCreate);
                AddCallbackEvent(i + hits, CallbackDealdam);
            }
        }

        private bool          isInit;
        private Vector3       posAbs;
        private Vector3       posAbsWorldView;
        private List<TransformComponent> damAreas = new List<TransformComponent>();
        private int damCount;

        public void CallbackCreate()
        {
            // The target point is picked on the first create call only, so every zone scatters
            // around the same center.
            if (!isInit)
            {
                GetAutoTargetPos(out posAbs, out posAbsWorldView, 3, true);
                isInit = true;
            }

            // Offsets reach up to 2.5 × 1.9 = 4.75 units from the center on the ground plane,
            // while the height stays at the target point's.
            Vector2 insideCircle = UnityEngine.Random.insideUnitCircle * damageRange * 1.9f;
            Vector3 spawnPos = new Vector3(posAbs.x + insideCircle.x, posAbs.y, posAbs.z + insideCircle.y);

            TransformComponent t = new TransformComponent(spawnPos, Vector3.right, new CircleCollider(damageRange));
            damAreas.Add(t);
            ObjectPool.SpawnEffect(effect, t.absolutePosWorldView);
        }

        public void CallbackDealdam()
        {
            DetermineTargetsInCollider(damAreas[damCount], ActionOnTarget);
            damCount++;
        }

        public void ActionOnTarget(Artemis.Entity target)
        {
            DealPercentDamage(target, new DamageInfo(target, this, 4.5f, 1, self));
        }
    }
}
