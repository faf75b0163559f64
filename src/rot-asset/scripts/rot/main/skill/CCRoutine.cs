/*
 * Runs a crowd-control or buff effect on an entity for a fixed time. Construction settles it at
 * once: it may be resisted, merged into an active effect of the same concrete type, or registered
 * in the target's activeCCList. A registered effect also adds a character status and dispatches an
 * apply signal. Each update counts CCDuration down and marks the routine inactive once it drops
 * below zero. OnExit recycles every pooled effect object it attached and dispatches a remove
 * signal. Subclasses shape the behaviour through IsResisted, Stack and GetCharacterStatus.
 */
using System;
using System.Collections.Generic;
using Artemis;
using drataTo.Utils.Core;
using rot.main.characterstate;
using rot.main.components;
using rot.main.datamanager;
using rot.main.skill.timingEvent;
using rot.utils;
using UnityEngine;
using utils.hudtext;

namespace rot.main.skill {
    public class CCRoutine : SkillRoutine {
        public bool isPositiveBuff; // true if something good applies to an entity.
        /// <summary>
        /// Pooled effect objects spawned by AttachEffect; they are returned to the pool in OnExit.
        /// </summary>
        public List<GameObject> effects;
        protected int stackCount;
        public bool isAura = false;
        /// <summary>
        /// Keeps the starting value of CCDuration while CCDuration itself counts down.
        /// </summary>
        public float totalCCDuration;
        public float CCDuration;
        public Entity caster;
        public bool isResisted;

        public CCRoutine(Entity caster, Entity self, float effectParameter, float duration, StackType stackType, Type type, bool isPositiveBuff,
            ITimingEvent[] events) : base(self, 0, 0, events) {
            this.isPositiveBuff = isPositiveBuff;
            Initialization(caster, self, effectParameter, duration, stackType, type, events);
        }

        /// <summary>
        /// Called from the constructor, so the virtual IsResisted and GetCharacterStatus run before
        /// any subclass constructor body.
        /// </summary>
        private void Initialization(Entity caster, Entity self, float effectParameter, float duration,
            StackType stacktype, Type type, ITimingEvent[] events) {
            effects = new List<GameObject>();

            isResisted = !isAura && IsResisted();

            HUDCCData ccData = ScriptableObjectData.hudConfig.GetCCData(type);
            // HUD text is shown whether or not the effect was resisted: a resisted one shows the
            // resist label in front of the content.
            if (ccData != null && !string.IsNullOrEmpty(ccData.GetContent())) {
                HUDTextInfo info;
                if (isResisted) {
                    info = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.RESIST);
                    self.GetComponent<HUDMediatorComponent>().ShowEffectText(LocalizationText.RESIST + " " + ccData.GetContent(), info);
                } else {
                    info = ScriptableObjectData.hudConfig.GetHUDTextInfo(ccData.textType);
                    self.GetComponent<HUDMediatorComponent>().ShowEffectText(ccData.GetContent(), info);
                }
            }

            if (isResisted) {
                // Returning here skips the caster assignment, list registration, status and apply
                // signal; the first OnUpdate pushes the negative duration further below zero and
                // ends the routine.
                CCDuration = -1; // when invoking resist, immediately delete
                return;
            }
            
            skillType = SkillTypeCode.BonusEffectSkill; //this is special
            // Example: a duration of 3 with events gives 3.05, while a duration of 3 without
            // events stays exactly 3.
            CCDuration = duration + (events == null ? 0 : 0.05f); // CCDuration determined by skill, skill lifetime is determined by this value, it should not be too exact. a little longer to make sure it is cleared after CC is over
            
            totalCCDuration = CCDuration;
            this.caster = caster;

            AttackComponent selfAttackComp = self.GetComponent<AttackComponent>();
            if (selfAttackComp != null) {
                // Compares the concrete runtime type of each listed CC with the requested type;
                // stack types other than the two handled cases let old and new effects coexist.
                for (int i = selfAttackComp.activeCCList.Count - 1; i >= 0; i--) {
                    // there's already a skill of same type
                    if (selfAttackComp.activeCCList[i].GetType() == type) {
                        switch (stacktype) {
                            case StackType.StackExtend:
                                if (selfAttackComp.activeCCList[i].IsActive) {
                                    // Merges into the active effect of the same type, so this
                                    // instance registers nothing, adds no status, dispatches no
                                    // signal and is marked resisted so it ends after one update.
                                    selfAttackComp.activeCCList[i].Stack(effectParameter, duration);
                                    // another stage is added to the currently working cc. The new one is no need to proceed
                                    CCDuration = -1; // When returns now, this CC lives for one update only. Removed directly in the next update.
                                    isResisted = true;
                                    return;
                                }
                                // An inactive existing effect of this type does not absorb the new
                                // one, so the new one is still added below.
                                break;
                            case StackType.NonStackRemoveOther:
                                selfAttackComp.activeCCList[i].IsActive = false; // old one would be removed. 
                                break;
                        }
                    }
                }

                // add the new cc
                selfAttackComp.activeCCList.Add(this);
            }

            CharacterStatusComponent selfStatusComp = self.GetComponent<CharacterStatusComponent>();
            selfStatusComp.AddNewStatus(GetCharacterStatus());

            Service.Get<SignalManager>().onApplyCCSignal.Dispatch(new OnApplyCCParameters(self, caster, effectParameter, duration, type, events));
        }

        public virtual bool IsResisted() {
            return false;
        }

        /// <summary>
        /// Parents the spawned effect to the given joint and aligns it with it; an empty name does
        /// nothing.
        /// </summary>
        public virtual void AttachEffect(string effectName, Transform joint) {
            if (string.IsNullOrEmpty(effectName)) {
                return;
            }

            GameObject eff = ObjectPool.SpawnEffect(effectName);
            eff.transform.parent = joint;
            eff.transform.position = joint.position;
            eff.transform.rotation = joint.rotation;

            effects.Add(eff);
        }

        public virtual void AttachEffect(string effectName, StatusEffectLayer layer, bool isScaleable = false) {
            if (string.IsNullOrEmpty(effectName)) {
                return;
            }
            Transform charTransform = self.GetComponent<CharacterMediatorComponent>().GetCharacterObject().transform;

            GameObject eff = ObjectPool.SpawnEffect(effectName);
            if (isScaleable) {
                // Heads higher than 1.5 scale the effect in proportion, e.g. a head at height 2.4
                // gives a scale of 1.6; lower heads keep the original size.
                if (self.GetComponent<CachingComponent>().GetHead().position.y > 1.5f) {
                    float scale = self.GetComponent<CachingComponent>().GetHead().position.y/1.5f;
                    DLog.Log("0011 scale up effect ["+eff.name+"] on entity "+self.Id+" "+charTransform.gameObject.name+" by "+scale);
                    Tools.ScaleEffect(eff, scale);
                }
            }
            eff.transform.parent = charTransform;
            eff.transform.forward = charTransform.forward;

            switch (layer) {
                case StatusEffectLayer.Ground:
                    // Ground and Head effects stay parented to the character object; Body and
                    // FollowHead are reparented to a joint below.
                    eff.transform.position = charTransform.position + new Vector3(0, 0.01f, 0);
                    break;
                case StatusEffectLayer.Head:
                    // Example: head at height 1.8 on a boss with bossScale 2 places the effect 4.6
                    // above the character; a non-boss would get 2.3.
                    eff.transform.position = charTransform.position +
                                             new Vector3(0,
                                                         (self.GetComponent<CachingComponent>().GetHead().position.y + 0.5f) *
                                                         (selfTransform.isBoss ? selfTransform.bossScale : 1), 0);
                    break;
                case StatusEffectLayer.Body:
                    // spine exists in every character. 
                    Transform joint = self.GetComponent<CachingComponent>().GetSpine(); //default joint is body
                    eff.transform.parent = joint;
                    eff.transform.position = joint.position;
                    eff.transform.rotation = joint.rotation;
                    break;
                case StatusEffectLayer.FollowHead:
                    Transform follow = self.GetComponent<CachingComponent>().GetHead();
                    eff.transform.parent = follow;
                    eff.transform.position = follow.position;
                    eff.transform.rotation = follow.rotation;
                    break;
            }

            effects.Add(eff);
        }

        /// <summary>
        /// Called on an already active effect of the same type when a StackExtend effect arrives;
        /// this default ignores the extra parameter and duration.
        /// </summary>
        public virtual void Stack(float effectParameter, float duration) {}

        public override void SetInterestingTarget() {
            //no targeting part for CC
        }

        public override void OnUpdate(float dt) {
            base.OnUpdate(dt);
            // the main body. timing checker

            CCDuration -= dt;
            // Example: CCDuration 0.05 with dt 0.1 becomes -0.05 and the routine is marked
            // inactive.
            if (CCDuration < 0) {
                IsActive = false;
            }
        }

        public override void OnExit() {
            if (effects != null) {
                // The list is cleared after recycling so a later OnExit does not return the same
                // objects to the pool twice.
                for (int i = effects.Count - 1; i >= 0; i--) {
                    ObjectPool.Recycle(effects[i]);
                }

                effects.Clear();
            }

            // Sends the entity id with the concrete CC type, matching the type comparison used for
            // stacking.
            Service.Get<SignalManager>().onRemoveCCSignal.Dispatch(self.Id, this.GetType());
        }

        /// <summary>
        /// Status added to the entity when the CC is registered; this default passes Invalid.
        /// </summary>
        protected virtual CharacterStatus GetCharacterStatus() {
            return CharacterStatus.Invalid;
        }
    }
}
