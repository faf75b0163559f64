/*
 * Builds on the general skill routine to add auto-targeting, a stun check and the trigger for a
 * passive skill. The constructor can turn the caster toward an auto-picked target and caches its
 * state-machine and movement components. The first OnUpdate then fires a start event once. Later
 * updates run the base routine unless the caster is stunned. Subclasses call the targeting helpers
 * to choose a target, a point or a direction, and call the collider helpers to run an action on
 * each target whose transform overlaps a damage area.
 */
using Artemis;
using drataTo.Utils.Core;
using rot.main.characterstate;
using rot.main.characterstate.state;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;

namespace rot.main.skill {
    /// <summary>
    /// Active skill's richer expression extended from the most general SkillRoutine class
    /// </summary>
    public class ActiveSkillRoutine : SkillRoutine {
        public PassiveSkillCreator passiveSkillCreator;     // a pointer to broadcast a passive skill occurrence
        public bool isIndependentSkill; // if this skill isn't affected by CC type state (ex. StunState)
        public CharacterStateMachineComponent selfSMC;
        public MovementComponent selfMovement;
        /// <summary>
        /// Holds 900 (30 squared), which is passed as the range argument to every targeting helper
        /// call in GetAutoTarget.
        /// </summary>
        protected float squaredAutoTargetRange = 30*30;
        /// <summary>
        /// Makes LateInitialization run only once, on the first OnUpdate, and not in the
        /// constructor.
        /// </summary>
        private bool calledLateInit;

        /// <summary>
        /// During this base constructor skillType is always ActiveSkill, because subclass
        /// constructors (such as NormalMeleeBase) only change it afterwards; so any auto-turn made
        /// here uses the default skill targeting path of GetAutoTarget.
        /// </summary>
        public ActiveSkillRoutine(Entity self, float attackPowerMultiplier, float skillPowerBonus, PassiveSkillCreator passiveSkillData,
            ITimingEvent[] events, string[] effectPaths = null)
            : base(self, attackPowerMultiplier, skillPowerBonus, events) {
            skillType = SkillTypeCode.ActiveSkill;
            passiveSkillCreator = passiveSkillData;
            if (self != null) {
                // This runs before selfSMC and selfMovement are assigned, so
                // SetAutoTargetDirection fetches the MovementComponent itself; the AttackComponent
                // is read for every non-null self.
                if (self.GetComponent<AttackComponent>().autoTargetDirection) {
                    SetAutoTargetDirection();
                }

                if (self.HasComponent<CharacterStateMachineComponent>()) {
                    selfSMC = self.GetComponent<CharacterStateMachineComponent>();
                }

                if (self.HasComponent<MovementComponent>()) {
                    selfMovement = self.GetComponent<MovementComponent>();
                }
            }
        }

        /// <summary>
        /// Sends StartSkill for ActiveSkill and StartAtk for both normal attack types, and nothing
        /// for any other skillType; because it runs on the first update, the event sees the type
        /// set by a subclass constructor.
        /// </summary>
        public virtual void LateInitialization() {
            switch (skillType) {
                case SkillTypeCode.ActiveSkill:
                    Service.Get<EventManagerSystem>().NotifyEvent(GameEvent.SelfAsCaster_StartSkill, self, this);
                    break;
                case SkillTypeCode.NormalMeleeSkill:
                case SkillTypeCode.NormalRangedSkill:
                    Service.Get<EventManagerSystem>().NotifyEvent(GameEvent.SelfAsCaster_StartAtk, self, this);
                    break;
            }

        }

        public override void OnUpdate(float dt) {
            if (!calledLateInit) {
                calledLateInit = true;
                LateInitialization();
            }            

            // when isIndependentSkill is false, this skill is affected by CC type state (ex. StunState)
            if (!isIndependentSkill && selfSMC != null && selfSMC.CurrentState is StunState) {
                // While the caster is stunned the base update is skipped for the frame and the
                // routine is marked inactive, unless isIndependentSkill is set or there is no
                // state machine.
                IsActive = false;
            } else {
                base.OnUpdate(dt);
            }
        }

        /// <summary>
        /// Additional effect (passive skill) is caused when a combination of certain elements matches.
        /// This check purpose only whether a combination is invoked
        /// </summary>
        public virtual bool PassiveSkillChanceCheck(DamageInfo damageInfo) {
            if (passiveSkillCreator == null) {
                return false;
            }

            // Example: chance 0.2 plus bonusBEChance 0.1 gives 0.3, so a roll of 0.25 passes and a
            // roll of 0.4 fails; a combined chance of 1 or more passes for any roll up to 1.
            return Tools.Random.RangeFloat(0, 1) <= passiveSkillCreator.chance + damageInfo.bonusBEChance;
        }

        /// <summary>
        /// Additional effect (passive skill) is caused when a combination of certain elements matches.
        /// </summary>
        public virtual void CastPassiveSkill(Entity target) {
            if (passiveSkillCreator != null) {
                passiveSkillCreator.Instantiate(self, target);
            }
        }

        /// <summary>
        /// uninterestingTargetID of -1 and a zero preferDir both mean no exclusion and no preferred
        /// direction; the result can be null in every branch except where a helper finds a target.
        /// </summary>
        public Entity GetAutoTarget(int uninterestingTargetID = -1, Vector3 preferDir = new Vector3()) {
            // When skill type is ActiveSkill or PassiveSkill, apply default targeting algorithm
            if (skillType == SkillTypeCode.ActiveSkill || skillType == SkillTypeCode.PassiveSkill) {
                return Tools.ProcessFindTargetForSkill(self, InterestingTargets, squaredAutoTargetRange, uninterestingTargetID, preferDir);
            }

            // Others like normal attack, apply special targeting algorithm
            if (self.Tag == "l") {
                // Use complicated targeting algorithm, which also changes the current target depending on current target mode
                switch (AutoTargetController.Instance.TargetMode) {
                    case AutoTargetMode.Manual:
                        return null;
                    case AutoTargetMode.Normal:
                        var target = Tools.ProcessFindTargetForNormalAttack(self, InterestingTargets,
                            squaredAutoTargetRange, uninterestingTargetID, preferDir);
                        if (target != null) {
                            selfAttackComp.currentTarget = target;
                        }
                        return target;
                    case AutoTargetMode.High:
                        // High mode keeps the stored current target unless the caller asks to
                        // exclude one or prefers a direction, or the stored target is gone or
                        // being deleted; a target found here is returned but not stored, unlike in
                        // Normal mode.
                        if (uninterestingTargetID != -1 || preferDir != new Vector3() || selfAttackComp.currentTarget == null || selfAttackComp.currentTarget.DeletingState) {
                            return Tools.ProcessFindTargetForNormalAttack(self, InterestingTargets, squaredAutoTargetRange,
                                uninterestingTargetID, preferDir);
                        }
                        return selfAttackComp.currentTarget;
                    default:
                        return null;
                }
            }

            // Other entities with default normal attack targeting algo
            return Tools.ProcessFindTargetForNormalAttack(self, InterestingTargets, squaredAutoTargetRange, uninterestingTargetID, preferDir);
        }

        /// <summary>
        /// With no target, the point is placed defaultForwardDistance along the chosen direction,
        /// e.g. self at (2,0,5), forward (1,0,0) and distance 3 give (5,0,5); customDir is used
        /// unscaled, so a zero customDir yields the caster's own position.
        /// </summary>
        protected Entity GetAutoTargetPos(out Vector3 posAbs, out Vector3 posAbsWorldView,
            float defaultForwardDistance = 3, bool useForwardDir = true, Vector3 customDir = new Vector3(), int uninterestingTargetID = -1
        ) {
            var target = GetAutoTarget(uninterestingTargetID);
            if (target != null) {
                posAbs = target.GetComponent<TransformComponent>().absolutePos;
                posAbsWorldView = target.GetComponent<TransformComponent>().absolutePosWorldView;
            } else {
                var transform = self.GetComponent<TransformComponent>();

                Vector3 dir;
                if (useForwardDir) {
                    dir = transform.forward;
                } else {
                    dir = customDir;
                }

                posAbs = transform.absolutePos + dir*defaultForwardDistance;
                posAbsWorldView = transform.absolutePosWorldView + dir*defaultForwardDistance;
            }
            return target;
        }

        /// <summary>
        /// Returns a unit vector toward the auto target, or the caster's forward when there is
        /// none; it falls back to Vector3.right, after logging, when the caster has no
        /// TransformComponent, and a target at the caster's exact position gives Unity's zero
        /// vector from normalized.
        /// </summary>
        protected Vector3 AutoTargetDirection() {
            if (!self.HasComponent<TransformComponent>()) {
                DLog.LogError(self.Id+" has no transComp");
                if(self.HasComponent<CharacterMediatorComponent>())
                    DLog.Log(self.Id+" is "+self.GetComponent<CharacterMediatorComponent>().GetGameObject().name);
                else
                    DLog.Log("No name");
                return Vector3.right;
            }
            Vector3 selfPos = self.GetComponent<TransformComponent>().absolutePos;
            var target = GetAutoTarget();
            var dir = target != null
                ? target.GetComponent<TransformComponent>().absolutePos - selfPos
                : self.GetComponent<TransformComponent>().forward;
            var res = dir.normalized;

            return res;
        }

        /// <summary>
        /// Computes the auto-target direction and asks the movement component to turn to it,
        /// returning the same direction so callers can aim the attack with it.
        /// </summary>
        protected Vector3 SetAutoTargetDirection(bool rotateIntermediately = true) {
            // change direction based on target
            var res = AutoTargetDirection();

            // final anim
            self.GetComponent<MovementComponent>().SetRotateTo(res, rotateIntermediately);
            return res;
        }

        /// <summary>
        /// Callback form that also receives the damage area, for actions that need its position or
        /// collider.
        /// </summary>
        public delegate void ActionInArea(TransformComponent area, Entity target);

        public virtual void DetermineTargetsInCollider(TransformComponent damageArea, ActionUnderCollider action) {
            var targetBag = InterestingTargets;
            // Walking from the end means an action that removes the current entry from
            // InterestingTargets does not make the loop skip the entries still to be visited; null
            // and deleting targets are ignored.
            for (int i = targetBag.Count - 1; i >= 0; i--) {
                // determine in the attacking area
                if (targetBag[i] != null
                    && !targetBag[i].DeletingState 
                    && ColliderManager.IsCollided(damageArea, targetBag[i].GetComponent<TransformComponent>())) {
                    action(targetBag[i]);
                }
            }
        }

        public virtual void DetermineTargetsInCollider(TransformComponent damageArea, ActionInArea action) {
            var targetBag = InterestingTargets;
            // Same overlap test as the overload above, but passes the damage area to the action as
            // well.
            for (int i = targetBag.Count - 1; i >= 0; i--) {
                // determine in the attacking area
                if (targetBag[i] != null
                    && !targetBag[i].DeletingState 
                    && ColliderManager.IsCollided(damageArea, targetBag[i].GetComponent<TransformComponent>())) {
                    action(damageArea, targetBag[i]);
                }
            }
        }

        
        /// <summary>
        /// Callback form that only receives the target found inside the damage area.
        /// </summary>
        public delegate void ActionUnderCollider(Entity target);
    }
}
