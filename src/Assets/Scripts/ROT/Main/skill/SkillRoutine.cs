/*
 * A skill instance that registers with the skill system as a sim-time observer when it is built.
 * On each tick it scales elapsed time by an attack-speed factor, counts down its timing events and
 * fires each due event against the current targets. Targets are worked out again on every read
 * from a keyword: marked targets from the attack manager come first, then either a group filtered
 * to valid non-ghost entities or one cached entity. Damage calls raise hit notifications before
 * queuing damage on the target's health component. Switching IsActive from true to false
 * unregisters the observer, then runs CleanupOnExit and then OnExit.
 */
namespace rot.main.skill
{
    using SubjectNerd.Utilities;
    using Artemis;
    using Artemis.Utils;
    using drataTo.Utils.Core;
    using rot.main.components;
    using rot.main.enums;
    using rot.main.skill.countingRealWorld;
    using rot.main.skill.timingEvent;
    using rot.main.systems;
    using rot.utils;
    using rot.utils.pool;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class SkillRoutine
    {
        public ITimingEvent[] events;

        public ElementType damageElementType = ElementType.None;
        public float attackPowerMultiplier;
        public float skillPowerBonus;
        /// <summary>
        /// Tick time after scaling by GetAttackSpeed, used both for event countdowns and for
        /// OnUpdate.
        /// </summary>
        private float deltaTime;

        public int knockbackLevel;
        /// <summary>
        /// NotifyHitEvent sets this on the first hit, so the first-hit event is raised only while
        /// it is still false.
        /// </summary>
        public  bool isFirstHit;

        public Entity self;
        public TransformComponent selfTransform;
        public AttackComponent selfAttackComp;

        protected EntityWorld entityWorld;
        protected string targetKeyword;
        private bool isGroupTarget;
        /// <summary>
        /// Holds at most one entity, for the "s", "l" and "b" keywords; callers get this same bag
        /// instance back.
        /// </summary>
        private Bag<Entity> _oneManTarget;
        private bool _isActive;

        //命中技能类型
        public SkillTypeCode skillType { get; set; }

        /// <summary>
        /// If self is null, the component fields stay null and SetInterestingTarget returns without
        /// choosing a target.
        /// </summary>
        public SkillRoutine(Entity self, float attackPowerMultiplier, float skillPowerBonus, params ITimingEvent[] events)
        {
            this.events = events;
            this.self = self;
            if (self != null)
            {
                selfAttackComp = self.GetComponent<AttackComponent>();
                selfTransform = self.GetComponent<TransformComponent>();
            }
            this.attackPowerMultiplier = attackPowerMultiplier;
            this.skillPowerBonus = skillPowerBonus;
            Service.Get<EntityWorld>().SystemManager.GetSystem<SkillSystem>().RegisterSimTimeObserver(this);

            _oneManTarget = new Bag<Entity>(16);
            entityWorld = Service.Get<EntityWorld>();

            IsActive = true;
            // Called last because target selection needs both _oneManTarget and entityWorld, which
            // are set just above.
            SetInterestingTarget();
        }

        /// <summary>
        /// For group keywords each read builds a new filtered bag, so every event that fires gets a
        /// fresh list.
        /// </summary>
        public Bag<Entity> InterestingTargets
        {
            get { return this.GetInterestingTargets(); }
        }

        /// <summary>
        /// 技能的激活状态
        /// </summary>
        public bool IsActive
        {
            get { return this._isActive; }
            set
            {
                // Teardown runs only on a true-to-false change, so setting false again does not
                // unregister twice or repeat the exit hooks.
                if (this._isActive && !value)
                {
                    Service.Get<EntityWorld>().SystemManager.GetSystem<SkillSystem>().UnregisterSimTimeObserver(this);
					this.CleanupOnExit();
					this.OnExit();
                }
                this._isActive = value;
            }
        }

        public virtual void SetInterestingTarget()
        {
            if (self == null)
            {
                return;
            }
            // By default the skill targets the "e" keyword, adapted to the perspective of self's
            // group.
            SetInterestingTarget(Tools.GetGroupPerspectiveAdaption(self.Group, "e"));
        }

        public virtual float GetAttackSpeed()
        {
            return 1;
        }

        public void OnSimTime(float dt)
        {
            if (!IsActive)
            {
                return;
            }

            // Example: dt 0.1 with an attack speed of 1.5 takes 0.15 off each countdown.
            deltaTime = dt * this.GetAttackSpeed();

            if (this.events != null)
            {
                for (int i = 0; i < this.events.Length; i++)
                {
                    // Events whose countdown is already zero or below are skipped, so a
                    // non-periodic event fires once and then stays idle.
                    if (this.events[i].countDown > 0)
                    {
                        this.events[i].countDown -= this.deltaTime;
                        if (this.events[i].countDown <= 0)
                        {
                            this.events[i].Action(self, this, InterestingTargets);

                            if (this.events[i].isPeriodical)
                            {
                                // Adding Delay keeps any overshoot. A countdown of 0.3 with a step
                                // of 0.5 drops to -0.2, and a Delay of 1 brings it to 0.8.
                                this.events[i].countDown += this.events[i].Delay;
                            }
                        }
                    }
                }
            }

            // The real-world hook gets the unscaled dt, while OnUpdate gets the
            // attack-speed-scaled value.
            OnUpdateRealWorldtime(dt);
            OnUpdate(deltaTime);
        }

        public virtual void OnUpdate(float dt)
        {
        }

        public virtual void OnUpdateRealWorldtime(float dt)
        {
        }

        public virtual void OnEventCallback(object o)
        {
        }

        public virtual void OnExit()
        {
        }

        protected void SetInterestingTarget(string target)
        {
            this.targetKeyword = target;
            if (target == "s")
             {
                 this.isGroupTarget = false;
                 _oneManTarget.Clear();
                 _oneManTarget.Add(this.self);
                 return;
             }
             // Whatever the tag manager returns for the tag is stored as the single target.
             if (target == "l" || target == "b")
             {
                 this.isGroupTarget = false;
                 _oneManTarget.Clear();
                 _oneManTarget.Add(entityWorld.TagManager.GetEntity(target));
                 return;
             }
            // The group flag is set only when the group exists. If it is missing, or the keyword
            // is anything else, isGroupTarget keeps its previous value.
            if (target == "a" || target == "e")
            {
                if (entityWorld.GroupManager.GetEntities(target) != null)
                {
                    this.isGroupTarget = true;
                }
                else
                {
                    DLog.Log("this is a null group: " + target);
                }
            }
        }

        private Bag<Entity> GetInterestingTargets()
        {
            if (isGroupTarget)
            {
                Bag<Entity> markgroup;
                // Indexing the dictionary directly here needs markedTargets to have an entry for
                // the group keyword.
                if (Service.Get<AttackManagerSystem>().markedTargets[targetKeyword].Count > 0)
                {
                    markgroup = Service.Get<AttackManagerSystem>().markedTargets[targetKeyword];
                }
                else
                {
                    markgroup = entityWorld.GroupManager.GetEntities(targetKeyword);
                }

                // Valid targets are copied into a new bag, so the source group or marked bag is
                // left unchanged.
                Bag<Entity> correctGroup = new Bag<Entity>(16);
                for (int i = 0, count = markgroup.Count; i < count; i++)
                {
                    if (Tools.IsValidEntity(markgroup[i]) && !Tools.IsGhostTarget(markgroup[i]))
                    {
                        correctGroup.Add(markgroup[i]);
                    }
                }

                return correctGroup;
            }
            else
            {
                var s = Service.Get<AttackManagerSystem>();
                if (!string.IsNullOrEmpty(targetKeyword) && s.markedTargets.ContainsKey(targetKeyword) && s.markedTargets[targetKeyword].Count > 0)
                {
                    // The attack manager's own marked bag is returned unfiltered, not copied.
                    return s.markedTargets[targetKeyword];
                }
                // Once the cached entity is being deleted the bag is emptied and stays empty until
                // SetInterestingTarget runs again.
                if (!_oneManTarget.IsEmpty && _oneManTarget[0] != null && _oneManTarget[0].DeletingState)
                {
                    _oneManTarget.Clear();
                }
                return _oneManTarget;
            }
        }

        /// <summary>
        /// The default DamageInfo uses -1 for both numeric values. Hit events are raised before the
        /// health check, so they fire even for a target without a HealthComponent, and damage is
        /// only queued, not applied.
        /// </summary>
        public void DealPreciseDamage(Entity target, float preciseDamage, DamageInfo damageInfo = null)
        {
            if (damageInfo == null)
            {
                damageInfo = new DamageInfo(target, this, -1f, -1f);
            }

            NotifyHitEvent(damageInfo);

            if (Tools.IsValidEntity<HealthComponent>(target))
            {
                target.GetComponent<HealthComponent>().preciseDamageList.Push(
                    new KeyValuePair<float, DamageInfo>(preciseDamage, damageInfo));
            }
        }
        /// <summary>
        /// The damage amount travels inside damageInfo; the same notify-then-queue order applies as
        /// for precise damage.
        /// </summary>
        public void DealPercentDamage(Entity target, DamageInfo damageInfo = null)
        {
            if (damageInfo == null)
            {
                damageInfo = new DamageInfo(target, this, -1f, -1f);
            }

            NotifyHitEvent(damageInfo);

            if (Tools.IsValidEntity<HealthComponent>(target))
            {
                target.GetComponent<HealthComponent>().percentDamageList.Push(damageInfo);
            }
        }

        /// <summary>
        /// A BonusEffectSkill raises no first-hit event but still uses up the flag. Both
        /// before-calculation events are raised on every call, each with self as the entity.
        /// </summary>
        public void NotifyHitEvent(DamageInfo damageInfo)
        {
            if (!isFirstHit)
            {
                isFirstHit = true;
                switch (skillType)
                {
                    case SkillTypeCode.ActiveSkill:
                    case SkillTypeCode.PassiveSkill:
                        Service.Get<EventManagerSystem>().NotifyEvent(GameEvent.SelfAsCaster_FirstSkillHitTarget, self, damageInfo);
                        break;
                    case SkillTypeCode.BonusEffectSkill:
                        break;
                    default:
                        Service.Get<EventManagerSystem>().NotifyEvent(GameEvent.SelfAsCaster_FirstAtkHitTarget, self, damageInfo);
                        break;
                }
                
            }

            Service.Get<EventManagerSystem>().NotifyEvent(GameEvent.SelfAsCaster_BeforeCalHit, self, damageInfo);
            Service.Get<EventManagerSystem>().NotifyEvent(GameEvent.SelfAsTarget_BeforeCalHit, self, damageInfo);
        }

		/// <summary>
		/// Runs before OnExit when the skill is deactivated.
		/// </summary>
		public virtual void CleanupOnExit()
		{
		}
    }
}
