/*
 * Fires a fan of projectiles on quadratic Bezier arcs toward a point near the auto-target. A
 * ground explosion effect appears where each arc reaches y = 0, and area damage is dealt at the
 * target point on every frame event. The constructor turns the shoot frame range into spawn times,
 * and OnUpdate spawns projectiles as those times come due. The first spawn runs InitFindTarget
 * once, which fixes the target point and fills the paired side and end offset lists that every
 * spawn draws from. BezierProperty351 holds and advances each arc, and OnExit returns all
 * projectile objects to the pool.
 */
using Artemis;
using UnityEngine;
using Tools = rot.utils.Tools;
using System;
using System.Collections.Generic;

using rot.main.skill;
using rot.main.components;
using rot.main.datamanager;
using drataTo.Utils.Core;

namespace rot.main.thenewskill
{
    public class Skill351 : TheNewActiveSkillRoutine
    {
        float minDisToTarget = 3.1f;
        /// <summary>
        /// Holds the transforms of projectiles that have not yet exploded. An entry leaves the list
        /// when it reaches y &lt;= 0, so each projectile explodes once.
        /// </summary>
        List<TransformComponent> mprojectiles = new List<TransformComponent>();
        List<float> frameCallbackCreate = new List<float>();

        string projEffect;
        string explosionEffect;

        Transform weaponJoint;

        Vector3 targetPosCenter;
        Vector3 targetPosCenterWorldview;
        Vector3 forwardTowardTarget;
        Vector3 perpenTarget;
        float targetDistance;

        float randomProportion = 0.3f;

        bool isInit;

        /// <summary>
        /// sideOffsets and endOffsets are filled together, and a spawn removes the same index from
        /// both, so the two lists stay paired.
        /// </summary>
        List<Vector3> sideOffsets = new List<Vector3>();
        List<Vector3> endOffsets  = new List<Vector3>();

        List<BezierProperty351> bezierProperties = new List<BezierProperty351>();

        float offsetStart;

        public Skill351(Entity self,
                        EntityAbilities abilities,
                        rot.effectEditor.SkillEffectData3 skillEffectData,
                        PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
            projEffect = SetEffect(0);
            explosionEffect = SetEffect(1);

            weaponJoint = skillEffectData.GetSkinnedMeshRenderer().bones[skillEffectData.actionBlocks[0].index];

            offsetStart = skillEffectData.cookieValue;

            // Keeps the arc target no closer than 3.1 plus the forward start offset, and no closer
            // than damageRange.
            minDisToTarget = Mathf.Max(minDisToTarget + offsetStart, damageRange);

            for (int i = 0; i < skillEffectData.frameEventCallback.Count; ++i)
            {
                AddCallbackEvent(i, CallbackCreateExplosion);
            }

            float frame = startShootFrame / fps;
            float end = finishShootFrame / fps;

            // Spreads numOfProj spawn times evenly from start to finish: start frame 10, finish
            // frame 40, fps 30 and four projectiles give 0.33, 0.67, 1.0 and 1.33 seconds. With
            // one projectile the divisor is zero, but the delta is never used because only the
            // start time is added.
            float delta = (end - frame) / (numOfProj - 1);

            for (int i = 1; i <= numOfProj; ++i)
            {
                frameCallbackCreate.Add(frame);
                frame += delta;
            }
        }

        [SkillAttribute("numOfProjectile")] public int numOfProj { get; set; }
        [SkillAttribute("damageRange")] public float damageRange { get; set; }
        [SkillAttribute("circleDuration")] public float circleDuration { get; set; }
        [SkillAttribute("startShootFrame")] public float startShootFrame { get; set; }
        [SkillAttribute("finishShootFrame")] public float finishShootFrame { get; set; }
        [SkillAttribute("maxSide")] public float maxSide { get; set; }
        [SkillAttribute("defaultRAnge")] public float defaultRange { get; set; }
        [SkillAttribute("Bezier Forward")] public float bezierForward { get; set; }

        public void CalculateSideOffsets()
        {
            Vector2 axisForward = new Vector2(forwardTowardTarget.x, forwardTowardTarget.z).normalized;

            // About 70% of the projectiles get evenly spaced angles from -90 to +90 degrees, and
            // the rest get random angles in that range. Ten projectiles give fixSide 7, a
            // 30-degree step, and three random angles.
            int fixSide = (int) (numOfProj * (1 - randomProportion));
            float delPer = 180.0f / (fixSide - 1);

            float perAngle = -90.0f;

            for (int i = 0; i < fixSide; ++i)
            {
                AddOffset(perAngle, axisForward);

                perAngle += delPer;
            }

            for (int i = fixSide; i < numOfProj; ++i)
            {
                AddOffset(Tools.Random.RangeFloat(-90.0f, 90.0f), axisForward);
            }
        }

        void AddOffset(float angle, Vector2 unitAxis)
        {
            // The side offset is the forward axis passed through Tools.RotateAroundXZvector with
            // this angle. It is later scaled by maxSide to place the Bezier control point.
            sideOffsets.Add(rot.utils.Tools.RotateAroundXZvector(Vector3.up, angle, unitAxis));

            // The landing spread moves a projectile sideways in proportion to its angle, so ±90
            // maps to ±damageRange. A random forward shift of up to damageRange is added, and the
            // sum is scaled by 0.6.
            endOffsets.Add((angle / 90.0f * damageRange * perpenTarget +
                            rot.utils.Tools.Random.RangeFloat(-damageRange, damageRange) * forwardTowardTarget) * 0.6f);
        }

        public void InitFindTarget()
        {
            // Runs only once per skill instance, so later projectiles reuse the same target point
            // and offsets.
            if(isInit)
            {
                return;
            }

            isInit = true;

            GetAutoTargetPos(out targetPosCenter,
                             out targetPosCenterWorldview,
                             defaultRange,
                             true);

            forwardTowardTarget = (targetPosCenter - selfTransform.absolutePos).normalized;
            perpenTarget = Tools.Perpendicular(forwardTowardTarget);
            
            // Moves the aim point one unit back toward the caster, since forwardTowardTarget has
            // unit length.
            targetPosCenter -= forwardTowardTarget;
            targetPosCenterWorldview -= forwardTowardTarget;

            targetDistance = Tools.Sqrt(Tools.SquareDistance(targetPosCenter,
                                                             selfTransform.absolutePos));

            // When the target is too close, the aim point is pushed out along the same direction
            // to exactly minDisToTarget.
            if(targetDistance < minDisToTarget)
            {
                targetDistance = minDisToTarget;

                targetPosCenter = selfTransform.absolutePos + minDisToTarget * forwardTowardTarget;
                targetPosCenterWorldview = selfTransform.absolutePosWorldView + minDisToTarget * forwardTowardTarget;
            }

            CalculateSideOffsets();
        }

        public void CallbackAddProjectiles()
        {
            InitFindTarget();

            if(sideOffsets.Count <= 0)
            {
                return;
            }

            // Random.Range with int arguments excludes the upper bound, so rand is always a valid
            // index into both lists.
            int rand = UnityEngine.Random.Range(0, sideOffsets.Count);

            Vector3 sideOffset = sideOffsets[rand];

            sideOffsets.RemoveAt(rand);

            // Each projectile starts one unit above the weapon bone and offsetStart ahead toward
            // the target. The world-view start then adds the caster's worldViewDifference.
            Vector3 offsetStartPos = weaponJoint.position + Vector3.up + forwardTowardTarget * offsetStart;

            Vector3 startWorldViewPos = offsetStartPos + selfTransform.worldViewDifference;

            Vector3 bezierPos = startWorldViewPos + forwardTowardTarget * bezierForward + sideOffset * maxSide;

            Vector3 endPos = targetPosCenter + endOffsets[rand];

            endOffsets.RemoveAt(rand);

            // Each arc lasts between 90% and 106% of circleDuration, so the landings are
            // staggered.
            float finishTime = circleDuration * Tools.Random.RangeFloat(0.9f, 1.06f);

            Entity projectile = entityWorld.CreateEntity();

            projectile.AddComponent(new ObjectMediatorComponent(projEffect,
                                                                    offsetStartPos,
                                                                    forwardTowardTarget, false));

            projectile.AddComponent(new TransformComponent(
                startWorldViewPos,
                forwardTowardTarget));

            BezierProperty351 bezierProperty = new BezierProperty351(startWorldViewPos,
                                                                     endPos,
                                                                     bezierPos,
                                                                     finishTime);

            bezierProperty.projectile = projectile;
            bezierProperties.Add(bezierProperty);

            mprojectiles.Add(projectile.GetComponent<TransformComponent>());
        }

        #region Callback
        /// <summary>
        /// Damages around targetPosCenter, which is set only once the first projectile spawn has
        /// run InitFindTarget.
        /// </summary>
        public void CallbackCreateExplosion()
        {
            TransformComponent damageArea = new TransformComponent(targetPosCenter,
                                                                   Vector3.right,
                                                                   new CircleCollider(damageRange));

            DetermineTargetsInCollider(damageArea, ActionOnTarget);
        }
       #endregion

        public override void OnUpdate(float dt)
        {
            base.OnUpdate(dt);

            // This is a loop so that several spawn times falling inside one long frame all fire on
            // that frame.
            while(frameCallbackCreate.Count > 0 && timePassed >= frameCallbackCreate[0])
            {
                CallbackAddProjectiles();
                frameCallbackCreate.RemoveAt(0);
            }

            for (int i = mprojectiles.Count - 1; i >= 0; --i)
            {
                // Reaching ground height triggers the explosion effect once, because the entry is
                // then dropped from mprojectiles. The Bezier movement below keeps going.
                if(mprojectiles[i].absolutePos.y <= 0.0f)
                {
                    GameObject explosion = ObjectPool.SpawnEffect(explosionEffect);
                    explosion.transform.position = new Vector3(mprojectiles[i].absolutePosWorldView.x,
                                                               0.1f,
                                                               mprojectiles[i].absolutePosWorldView.z);

                    mprojectiles.RemoveAt(i);
                }
            }

            for (int i = bezierProperties.Count - 1; i >= 0; --i)
            {
                if(bezierProperties[i].isDisabled)
                {
                    continue;
                }

                Vector3 bezierPos = bezierProperties[i].UpdatePos(dt);

                Entity projectile = bezierProperties[i].projectile;
                
                TransformComponent transformComponent = projectile.GetComponent<TransformComponent>();

                transformComponent.absolutePos = bezierPos;

                ObjectMediatorComponent obj = projectile.GetComponent<ObjectMediatorComponent>();

                obj.SetMovingTo(transformComponent.absolutePosWorldView);

                // The arc keeps moving after it lands because UpdatePos does not cap its rate. It
                // is no longer updated once it sinks to -1.5.
                if(bezierPos.y <= -1.5f)
                {
                    bezierProperties[i].isDisabled = true;
                }
            }
        }

        public void ActionOnTarget(Entity target)
        {
            DealPercentDamage(target, new DamageInfo(target, this, 6, 1, self));
        }

        public override void OnExit()
        {
            // Every spawned projectile, landed or not, has its pooled object recycled and its
            // entity deleted before the base exit runs.
            for(int i = bezierProperties.Count - 1; i >= 0; --i)
            {
                ObjectPool.Recycle(bezierProperties[i].projectile.
                    GetComponent<ObjectMediatorComponent>().
                    GetGameObject());

                bezierProperties[i].projectile.Delete();
            }

            base.OnExit();
        }
	}

    /// <summary>
    /// Holds one projectile's quadratic Bezier path, made of start, control point bezierP and end,
    /// along with its own elapsed time.
    /// </summary>
    public class BezierProperty351
    {
        public Vector3 startP;
        public Vector3 endP;
        public Vector3 bezierP;

        public float timePassed = 0.0f;
        public float duration;

        public Entity projectile;

        public bool isDisabled = false;

        public BezierProperty351(Vector3 startP, Vector3 endP, Vector3 bezierP, float duration)
        {
            this.startP = startP;
            this.endP = endP;
            this.bezierP = bezierP;
            this.duration = duration;

            timePassed = 0.0f;
        }

        /// <summary>
        /// Finds the point by two nested linear interpolations at rate = elapsed / duration; at
        /// rate 0.5 this gives 0.25 start + 0.5 control + 0.25 end. The rate is not capped at 1, so
        /// after the duration the point continues along the extended curve.
        /// </summary>
        public Vector3 UpdatePos(float dt)
        {
            timePassed += dt;

            float rate = timePassed / duration;

            Vector3 sideLeft = startP + (bezierP - startP) * rate;
            Vector3 sideRight = bezierP + (endP - bezierP) * rate;

            return sideLeft + (sideRight - sideLeft) * rate;
        }
    }
}
