/*
 * Runs a normal melee attack from start to end. The constructor turns the attacker to its auto
 * target and copies its AttackEffectData into timers, ranges and knockback values; frame counts
 * become seconds at 30 frames per second. Each update counts down the skill lifetime, the action
 * effect, the joint effect and every sound cue. Animation events arrive through OnEventCallback
 * and either push the attacker forward or strike a rectangle in front of it, which deals percent
 * damage to each target inside. The passive skill check always passes, but casting one does
 * nothing.
 */
using System.Collections.Generic;
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;

namespace rot.main.skill {
    /// <summary>
    /// NormalAttack's must have skill data. 
    /// Normally this skill itself has ActiveSkillRoutine's properties, but sometimes elemental passive skill effect should be ignored. (ex. Bleeding state)
    /// </summary>
    public class NormalMeleeBase : ActiveSkillRoutine {
        /// <summary>
        /// One timer per entry of effectData.soundEffects, in the same order; each fires once when
        /// it drops below zero.
        /// </summary>
        public List<float> soundFxCountdown;

        public AttackEffectData effectData;
        public string actionEffectPath = "Effect/PunchExplosion";
        public float actionEffectExtraDistance;
        public bool isActionEffectFollowCharacter;
        public float actionTime;
        public float damageRange = 1.2f;
        public float squaredAttackRange = 6f;
        public float EnemyKnockbackDistance = 1.7f;
        public float EnemyKnockbackduration = 0.5f;

        /// <summary>
        /// Stays at -1, which disables the joint effect, unless the effect data asks for the
        /// FollowJoint extension.
        /// </summary>
        public float jointEffectCountdown = -1;
        public float defaultSkillDuration = 2.5f;

        public bool hasTarget;

        public bool effectOnJointIsTrail;
        private GameObject effectOnJoint;
        private Xft.XWeaponTrail weaponTrail;

        /// <summary>
        /// The base call passes no passive skill creator and no skill power bonus.
        /// </summary>
        public NormalMeleeBase(Entity self, float attackPowerMultiplier, ITimingEvent[] events, AttackEffectData effects) : base(self, attackPowerMultiplier, 0, null, events) {
            skillType = SkillTypeCode.NormalMeleeSkill;

            // autostrike

            
            if (self.GetComponent<AttackComponent>().autoTargetDirection) {
                // skillType is now NormalMeleeSkill, so this uses the normal-attack targeting path
                // of GetAutoTarget, after the base constructor may already have turned using the
                // default path.
                var target = GetAutoTarget();
                if (target != null) {
                    hasTarget = true;
                    // The attack component's counter is raised once per attack that found a target
                    // and lowered again in OnExit.
                    selfAttackComp.hasTarget++;
                    self.GetComponent<MovementComponent>().SetRotateTo(
                        target.GetComponent<TransformComponent>().absolutePos -
                        selfTransform.absolutePos, false);
                }
                    
            }

            // parameterize
            if (effects != null) {
                defaultSkillDuration = effects.skillDuration; // this will be the default, but hit frame event maybe updates this value
                this.actionTime = effects.ActionTime;
                if (effects.Action != null) {
                    actionEffectPath = effects.Action;
                    this.actionEffectExtraDistance = effects.effectDistance;
                }

                effectData = effects;
                this.isActionEffectFollowCharacter = effects.followCharacter;


                if (effects.attackRange > 0) {
                    // Example: attackRange 3 gives damageRange 1.5 and squaredAttackRange 9; a
                    // range of 0 or less keeps the defaults 1.2 and 6.
                    damageRange = effects.attackRange/2; // definition of range of other skill is radius, but in normal attack, it is used as diameter. This part is adjusted
                    squaredAttackRange = effects.attackRange*effects.attackRange;
                }

                if (effects.knockbackDistance > 0) {
                    EnemyKnockbackDistance = effects.knockbackDistance;
                }

                if (effects.extension == NormalAttackExtension.FollowJoint) {
                    // Example: frame 15 gives a 0.5 second delay; frame 0 fires on the first
                    // update.
                    jointEffectCountdown = effects.frame/30f;
                }
				
                this.effectOnJointIsTrail = effects.effectOnJointIsTrail;

                if (effects.soundEffects != null && effects.soundEffects.Count > 0) {
                    soundFxCountdown = new List<float>();
                    for (int i = 0; i < effects.soundEffects.Count; i++) {
                        soundFxCountdown.Add(effects.soundEffects[i].startFrame/30f);
                    }
                }
            }

            damageElementType = selfAttackComp.elementType;
        }

        public override float GetAttackSpeed() {
            return selfAttackComp.attackSpeed; // not using default implementation
        }

        public override void OnEventCallback(object o) {
            // Expects an object array whose first element is a boxed int action code; a moving
            // event must carry boxed floats for distance and duration, since unboxing to another
            // type throws.
            object[] parameters = (object[]) o;
            switch ((ActionType) (int) parameters[0]) {
                case ActionType.MOVING_MOMENT_DATA:
                    PushSelfForward((float) parameters[1], (float) parameters[2]);
                    break;
                case ActionType.ATK_MOMENT_DATA:
                    OnDealMeleeAttack();
                    break;
            }
        }

        public override void OnExit() {
            base.OnExit();
            if (hasTarget) {
                selfAttackComp.hasTarget--;
            }
        }

        public override void OnUpdate(float dt) {
            base.OnUpdate(dt);

            defaultSkillDuration -= dt;
            // Only a trail-type joint effect is recycled here; the skill is then marked inactive.
            if (defaultSkillDuration < 0) {
                //Recycle the joint spawned effect
                if (effectOnJointIsTrail && effectOnJoint != null) {
                    ObjectPool.Recycle(effectOnJoint);
                }
                IsActive = false;
            }

            // Fires the action effect once, on the update where the remaining time reaches zero; a
            // starting actionTime of 0 or less never fires it.
            if (actionTime > 0f) {
                actionTime -= dt;
                if (actionTime <= 0f) {
                    PlayActionEffect();
                }
            }

            if (jointEffectCountdown >= 0) {
                jointEffectCountdown -= dt;
                if (jointEffectCountdown < 0) {
                    PlayJointEffect();
                }
            }

            ProcessingSoundFx(dt);
        }

        /// <summary>
        /// Requires effectData and a soundFxCountdown list built in the constructor with one entry
        /// per sound effect.
        /// </summary>
        public void ProcessingSoundFx(float dt) {
            //play sound
            if (effectData.soundEffects != null) {
                for (int i = 0; i < effectData.soundEffects.Count; i++) {
                    if (soundFxCountdown[i] >= 0) {
                        soundFxCountdown[i] -= dt;
                        if (soundFxCountdown[i] < 0) {
                            SoundGroup group;
                            if (!string.IsNullOrEmpty(effectData.soundEffects[i].audioClipPath) &&
                                effectData.soundEffects[i].audioClipPath.Contains("vfx")) {
                                group = SoundGroup.CHARACTER_VOICES;
                            } else {
                                group = SoundGroup.SFX;
                            }

                            // && binds tighter than ||, so clips whose path contains "vfx" play
                            // only when the roll beats NormalAtkPlayVfxChance (e.g. 0.3 gives
                            // about three in ten), while all other clips always play.
                            if (group == SoundGroup.CHARACTER_VOICES && Random.Range(0f, 1f) < Service.Get<EffectPathManager>().NormalAtkPlayVfxChance ||
                                group != SoundGroup.CHARACTER_VOICES) {
                                SoundManager.Get().PlayGameSfx(group, effectData.soundEffects[i].audioClipPath);
                            }
                        }
                    }
                }
            }

        }

        public virtual void PlayActionEffect() {
            if (!string.IsNullOrEmpty(actionEffectPath)) {
                // Spawns at the world-view position pushed actionEffectExtraDistance along the
                // facing, turns it to the same facing and, if asked, parents it to the character
                // so it moves along.
                GameObject actionEffect = ObjectPool.SpawnEffect(actionEffectPath, selfTransform.absolutePosWorldView + selfTransform.forward*actionEffectExtraDistance);
                if (actionEffect != null) {
                    actionEffect.transform.forward = selfTransform.forward; 
                    if (isActionEffectFollowCharacter) {
                        actionEffect.transform.parent = self.GetComponent<CharacterMediatorComponent>().GetCharacterObject().transform;
                    }
                }else{
					DLog.Log("effect : [" + actionEffectPath + "] is null");
				}
            } 
        }

        public virtual void PlayJointEffect() {
            effectOnJoint = ObjectPool.SpawnEffect(effectData.jointEffect);
            
            if (effectOnJointIsTrail) {
                // The first trail found among the children, including inactive ones, is switched
                // off before the effect is moved, and switched on only after it sits on the joint.
                Xft.XWeaponTrail[] trail = effectOnJoint.GetComponentsInChildren<Xft.XWeaponTrail>(true);
                if (trail != null && trail.Length >= 1) {
                    weaponTrail = trail[0];
                }

                if (weaponTrail != null) {
                    weaponTrail.Deactivate();
                }
            }

            // A negative index leaves the effect unparented where it spawned and its trail
            // switched off.
            if (effectData.index >= 0) {
                effectOnJoint.transform.parent = self.GetComponent<CachingComponent>().GetAllJoints()[effectData.index];
                effectOnJoint.transform.position = effectOnJoint.transform.parent.position;
                effectOnJoint.transform.rotation = effectOnJoint.transform.parent.rotation;
                
                if (effectOnJointIsTrail && weaponTrail != null) {
                    weaponTrail.Activate();
                }
            }
        }

        public virtual void PushSelfForward(float movingDistance, float movingDuration)
        {
            if (self.HasComponent<MovementComponent>())
            {
                // Pushes along the facing projected onto the XZ plane, for the given distance and
                // duration.
                self.GetComponent<MovementComponent>().AddMovingRequest(MovingRequestPool.Instance.GetPushRequest(AccessLevel.HighAccess, MovingRequest.AccessTypeMoving, new Vector2(selfTransform.forward.x, selfTransform.forward.z), movingDistance, movingDuration, 0));
            }
        }

        public virtual void OnDealMeleeAttack() {
            var attackComponent = self.GetComponent<AttackComponent>();
            Vector3 dir = attackComponent.autoTargetDirection ? SetAutoTargetDirection() : self.GetComponent<TransformComponent>().forward;

            // Rotates the attack direction by 90 degrees in the XZ plane to get a sideways axis.
            Vector3 projOverXZ = new Vector3(-dir.z, 0, dir.x);

            // Example: dir (0,0,1) and damageRange 1.5 give a sideways axis (-1,0,0) and a centre
            // 0.75 to the side and 1.5 ahead of the attacker, with the rectangle's direction set
            // to (1,0,0).
            TransformComponent damageArea = new TransformComponent(
                selfTransform.absolutePos
                + (dir + projOverXZ*0.5f)*damageRange,
                -projOverXZ,
                new RectangleCollider(damageRange, damageRange));

            DetermineTargetsInCollider(damageArea, ActionOnTarget);
        }

        public void ActionOnTarget(Entity target) {
            DealPercentDamage(target);
        }

        /// <summary>
        /// Always passes, but CastPassiveSkill below does nothing, so a normal melee hit never
        /// creates a passive skill.
        /// </summary>
        public override bool PassiveSkillChanceCheck(DamageInfo damageInfo) {
            return true;
        }

        public override void CastPassiveSkill(Entity target) {
            // DO nothing, never happen
        }

    }
}
