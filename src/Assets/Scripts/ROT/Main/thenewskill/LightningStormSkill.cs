/*
 * Sends a fan of storm projectiles, one per frame event except the last, that curve back toward a
 * shared auto-targeted direction while their visuals circle around them, catching the targets they
 * touch. Caught targets get a mobility lock and are pushed each update toward slots orbiting their
 * storm. The final frame event, or exiting, releases every lock and removes all storms.
 * LightningStormSkill owns the shared elapsed time and the lock map, while each storm's motion and
 * caught list live in a LightningStormInfo keyed by projectile id.
 */
using System.Collections.Generic;
using rot.common;
using rot.effectEditor;
using rot.main.components;
using rot.main.skill;
using rot.utils;
using UnityEngine;
using TEventType = System.String;

namespace rot.main.thenewskill
{
    public class LightningStormSkill : TheNewActiveSkillRoutine
    {

        private List<Artemis.Entity> trapped = new List<Artemis.Entity>();
        Vector3 mainDirection;

        float[] initAngle;

        int count;
        string effectPath;

        float projectileSpeed;
        float angleReturnMainDir = 2;
        float slotRadius = 1.2f;
        /// <summary>
        /// Entries are keyed by projectile entity id; each is created with its storm and read back
        /// in the update and collision callbacks.
        /// </summary>
        Dictionary<int, LightningStormInfo> storms = new Dictionary<int, LightningStormInfo>();
        /// <summary>
        /// This maps each caught target to the lock key it was given. A target appears once, which
        /// stops two storms from catching the same one.
        /// </summary>
        Dictionary<Artemis.Entity, int> entityToLockkey = new Dictionary<Artemis.Entity, int>();
        int numOfStorm = 3;
        float angle = 85;
        float angleSpeed = 45;
        float damageRange = 1f;
        float totalTime;
        bool isReleased;
        public LightningStormSkill(Artemis.Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill)
            : base(self, abilities, skillEffectData, passiveSkill)
        {
            numOfStorm = eventCallback.Count - 1;
            initAngle = new float[numOfStorm];
            // This centers the fan on the main direction: with 3 storms and angle 85, the offsets
            // are -85, 0 and 85.
            float start = -1 * angle * (numOfStorm - 1) / 2;
            for (int i = 0; i < numOfStorm; i++)
            {
                initAngle[i] = start + angle * i;
            }

            mainDirection = SetAutoTargetDirection(true);
            effectPath = SetEffect(0);
            projectileSpeed = GetSpeed(0);

            for (int i = 0; i < numOfStorm; i++)
            {
                AddCallbackEvent(i, CallbackCreateStorm);
            }

            // The last frame event is the release, which is why numOfStorm is one less than the
            // event count.
            AddCallbackEvent(numOfStorm, CallbackRelease);

            restBetweenHit = 0.5f;
        }

        public void CallbackCreateStorm()
        {
            if (!IsActive)
                return;
            Artemis.Entity p = entityWorld.CreateEntity();
            Vector3 subDirection = Tools.RotateAroundY(mainDirection, initAngle[count]);
            p.AddComponent(new TransformComponent(selfTransform.absolutePos + mainDirection * 0.3f, subDirection, new CircleCollider(damageRange)));
            p.AddComponent(new ObjectMediatorComponent(effectPath, selfTransform.absolutePosWorldView + mainDirection * 0.3f, subDirection));
            AddProjectileEntityToList(p);
            storms.Add(p.Id, new LightningStormInfo(subDirection));
            count++;
        }

        public void CallbackRelease()
        {
            // Both the last frame event and OnExit call this, and the flag makes the second call
            // do nothing.
            if (isReleased)
                return;
            isReleased = true;
            for (int i = 0; i < Projectiles.Count; i++)
            {
                LightningStormInfo info = storms[Projectiles[i].Id];
                info.trapped.Clear();
            }

            foreach (KeyValuePair<Artemis.Entity, int> pair in entityToLockkey)
            {
                // Only targets that still have a MovementComponent get their lock returned.
                if (Tools.IsValidEntity<MovementComponent>(pair.Key))
                    pair.Key.GetComponent<MovementComponent>().RemoveLockMobilityKey(entityToLockkey[pair.Key]);
            }

            entityToLockkey.Clear();

            RemoveAllProjectileEntity();
            DLog.Log("RELEASED!!!!", Color.green);
        }

        public override void OnUpdate(float dt)
        {
            base.OnUpdate(dt);
            totalTime += dt;
        }

        public override void OnProjectileUpdate(Artemis.Entity projectile, float deltaTime)
        {
            if (isReleased)
                return;
            TransformComponent tf = projectile.GetComponent<TransformComponent>();
            ObjectMediatorComponent om = projectile.GetComponent<ObjectMediatorComponent>();

            LightningStormInfo stormInfo = storms[projectile.Id];
            // Each storm starts along its fanned direction and turns toward the shared one by at
            // most 2 radians per second, the unit Vector3.RotateTowards uses.
            stormInfo.mainDirection = Vector3.RotateTowards(stormInfo.mainDirection, mainDirection, angleReturnMainDir * deltaTime, 0);
            // The visual's offset direction comes from total elapsed time, so it spins at
            // subRotateSpeed in the storm's own sense while the collider moves straight.
            stormInfo.curSubDir = Tools.RotateAroundY(stormInfo.startSubDirection, stormInfo.clockwise * stormInfo.subRotateSpeed * totalTime);

            tf.absolutePos += stormInfo.mainDirection * projectileSpeed * deltaTime;
            om.SetMovingTo(tf.absolutePosWorldView + stormInfo.curSubDir * stormInfo.subRadius);

            for (int i = stormInfo.trapped.Count - 1; i >= 0; i--)
            {
                Artemis.Entity target = stormInfo.trapped[i];
                // Targets that lost their health component or died leave the storm's list and the
                // lock map, so they are no longer pushed.
                if (!Tools.IsValidEntity<HealthComponent>(target) || !target.GetComponent<HealthComponent>().IsAlive())
                {
                    stormInfo.trapped.RemoveAt(i);
                    entityToLockkey.Remove(target);
                    continue;
                }

                // Slots sit 1.2 from the storm center, i × 85 apart, and all turn by angleSpeed ×
                // totalTime. Each target is pushed along the normalized ground-plane vector to its
                // slot at the storm's own speed, under its lock key.
                Vector3 slotPos = new Vector3(slotRadius * Tools.Cos(i * angle + angleSpeed * totalTime), 0, slotRadius * Tools.Sin(i * angle + angleSpeed * totalTime));
                Vector3 destination = tf.absolutePos + slotPos - target.GetComponent<TransformComponent>().absolutePos;

                target.GetComponent<MovementComponent>().
                    AddMovingRequest(
                        MovingRequestPool.Instance.GetMovingTowardDirectionRequest(
                            AccessLevel.AIAccess,
                            MovingRequest.AccessTypeMoving,
                            new Vector2(destination.x, destination.z).normalized,
                            projectileSpeed,
                            0,
                            false,
                            false,
                            entityToLockkey[target]
                            )
                        );
            }
        }

        public override void OnCollisionStart(Artemis.Entity projectile, Artemis.Entity target)
        {
            if (isReleased)
                return;
            // This ignores targets already caught by any storm and targets tagged "b".
            if (!entityToLockkey.ContainsKey(target) && target.Tag != "b")
            {
                trapped.Add(target);
                LightningStormInfo stormInfo = storms[projectile.Id];
                stormInfo.trapped.Add(target);
                entityToLockkey.Add(target, target.GetComponent<MovementComponent>().GetLockMobilityKey());
            }
        }

        public override void OnCollision(Artemis.Entity projectile, Artemis.Entity target, float deltaTime)
        {
            DealPercentDamage(target, null);
        }

        public override void OnExit()
        {
            CallbackRelease();
            base.OnExit();
        }

    }




    /// <summary>
    /// Holds per-storm motion state with random parameters, so storms in one cast wobble
    /// differently.
    /// </summary>
    public class LightningStormInfo
    {
        public List<Artemis.Entity> trapped;
        public Vector3 mainDirection;
        public Vector3 curSubDir;
        public Vector3 startSubDirection;
        public float subRadius;
        public float subRotateSpeed;
        public float clockwise = 1;
        public LightningStormInfo(Vector3 initDirection)
        {
            mainDirection = initDirection;
            trapped = new List<Artemis.Entity>();
            Vector2 dir = Random.insideUnitCircle;
            startSubDirection = new Vector3(dir.x, 0, dir.y);
            if (Tools.Random.RangeFloat(0, 1) < 0.5f)
                clockwise = -1;
            subRadius = Tools.Random.RangeFloat(0.3f, 0.75f);
            subRotateSpeed = Tools.Random.RangeFloat(280, 450);
        }
    }
}
