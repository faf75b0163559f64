/*
 * Creates a circular field ahead of the caster that catches every target it touches, locks their
 * mobility and drags them each update toward seven slots rotating around its center, damaging them
 * on collision. At the second frame event, or on exit, the locks are returned and each
 * still-movable target is knocked back from the field's center before the field is removed.
 * trappedList and targetLockKey are parallel lists, so entry i of one belongs to entry i of the
 * other.
 */
using System.Collections.Generic;
using rot.effectEditor;
using rot.main.components;
using rot.main.skill;
using rot.utils;
using UnityEngine;
using TEventType = System.String;

namespace rot.main.thenewskill
{
    public class LightningWallSkill : TheNewActiveSkillRoutine
    {
        public float gravityRange = 5.2f;
        public float damageRange = 3.2f;

        public List<Artemis.Entity> trappedList = new List<Artemis.Entity>();
        public List<int> targetLockKey = new List<int>();
        private float slotRadius = 2;
        private int numOfSlot = 7;
        private float angleSpeed = 90;
        private float angle;
        private float totalTime;
        private Vector3 centerKnockback;
        private bool releasedMobilityLock;

        public LightningWallSkill(Artemis.Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            AddCallbackEvent(0, CallbackCreate);
            AddCallbackEvent(1, CallbackRemove);
            restBetweenHit = 0.17f;
        }

        public void CallbackCreate()
        {
            Vector3 autoTargetDir = SetAutoTargetDirection(true);

            Artemis.Entity e = entityWorld.CreateEntity();
            // The center lies damageRange ahead, equal to the radius, so the circle's edge reaches
            // back to the caster's position.
            centerKnockback = selfTransform.absolutePos + autoTargetDir * damageRange;
            e.AddComponent(new TransformComponent(centerKnockback, Vector3.right, new CircleCollider(damageRange)));
            AddProjectileEntityToList(e);

            // This gives 360 / 7 ≈ 51.4 between slots.
            angle = 360f / numOfSlot;
        }

        public void CallbackRemove()
        {
            ReleaseMobilityLock();
            RemoveProjectileEntityFromList(Projectiles[0]);
        }

        public void ReleaseMobilityLock()
        {
            // Both CallbackRemove and OnExit call this, and the flag makes only the first call
            // free and knock back targets.
            if (!releasedMobilityLock)
            {
                releasedMobilityLock = true;
                for (int i = trappedList.Count - 1; i >= 0; i--)
                {
                    Artemis.Entity target = trappedList[i];
                    if (Tools.IsValidEntity<MovementComponent>(target))
                    {
                        target.GetComponent<MovementComponent>().RemoveLockMobilityKey(targetLockKey[i]);
                        // Knockback uses the field center stored at creation, so targets are
                        // pushed away from where the field stood.
                        Tools.ProcessKnockBackByActiveSkill(new DamageInfo(target, this, 4, 1, centerKnockback), target);
                    }
                }

                trappedList.Clear();
                targetLockKey.Clear();
            }
        }

        public override void OnProjectileUpdate(Artemis.Entity projectile, float deltaTime)
        {
            TransformComponent t = projectile.GetComponent<TransformComponent>();

            totalTime += deltaTime;

            for (int i = trappedList.Count - 1; i >= 0; i--)
            {
                Artemis.Entity target = trappedList[i];
                if (!Tools.IsValidEntity<MovementComponent>(target))
                {
                    // Removing from both lists at the same index keeps them aligned, and walking
                    // backwards keeps earlier indices valid.
                    trappedList.RemoveAt(i);
                    targetLockKey.RemoveAt(i);
                    continue;
                }

                // With 3 targets, slots start at 0, 51.4 and 102.9 and all advance 90 per second
                // around a 2-unit ring. Each target is pushed at speed 3 toward its slot.
                Vector3 slotPos = new Vector3(slotRadius * Tools.Cos(i * angle + angleSpeed * totalTime), 0, slotRadius * Tools.Sin(i * angle + angleSpeed * totalTime));
                Vector3 destination = t.absolutePos + slotPos - target.GetComponent<TransformComponent>().absolutePos;

                target.GetComponent<MovementComponent>().AddMovingRequest(
                    MovingRequestPool.Instance.GetMovingTowardDirectionRequest(AccessLevel.AIAccess, MovingRequest.AccessTypeMoving, 
                    new Vector2(destination.x, destination.z).normalized,
                    3,
                    0,
                    false,
                    false,
                    targetLockKey[i]));
            }
        }

        public override void OnCollision(Artemis.Entity projectile, Artemis.Entity target, float deltaTime)
        {
            DealPercentDamage(target, null);
        }

        public override void OnCollisionStart(Artemis.Entity projectile, Artemis.Entity target)
        {
            // A target that touches again is not locked a second time.
            if (!trappedList.Contains(target))
            {
                targetLockKey.Add(target.GetComponent<MovementComponent>().GetLockMobilityKey());
                trappedList.Add(target);
            }
        }
        
        public override void OnExit()
        {
            ReleaseMobilityLock();
            base.OnExit();
        }
    }
}
