/*
 * Applies queued health changes to each entity that has both a HealthComponent and a
 * HUDMediatorComponent, and runs a lifecycle for the bodies of those that die. On each update,
 * ProcessEntities first lets the base class call Process for every entity. Process drains two
 * queues on the HealthComponent: one whose entries already carry a health change, and one whose
 * damage is computed here from the caster's attack power, the defence, and crit, block and dodge
 * rolls. Each entry passes through PostDamageCalculation, which runs OnBeforeTakingHPChange, adds
 * the final change to CurHealth, then runs OnAfterTakingHPChange for events, effects, sound and
 * HUD text. ProcessEntities then registers newly dead entities, and DeadEntityBodyProcessing
 * counts each body down through agent removal, sinking and deletion, or revives it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Artemis;
using Artemis.Attributes;
using Artemis.System;
using rot.main.components;
using rot.utils;
using rot.main.thenewskill;
using rot.main.skill;
using drataTo.Utils.Core;
using rot.main.datamanager;
using utils.hudtext;
using rot.main.systems;
using rot.main.view;

/// <summary>
/// Runs in the Update loop on layer 3. The Aspect passed in the constructor limits it to entities
/// with both a HealthComponent and a HUDMediatorComponent.
/// </summary>
[ArtemisEntitySystem (GameLoopType = GameLoopType.Update, Layer = 3)]
public class DamageCalculationSystem : EntityProcessingSystemWithTime
{
    /// <summary>
    /// Ids of dead entities being counted down. Index i here pairs with index i in
    /// DeadBodyRotTimeLeft, so both lists are always added to together and removed from together
    /// through RemoveDeadBodyFromList.
    /// </summary>
    private List<int> DeadEntityBodies;
    /// <summary>
    /// Seconds left before the body at the same index is deleted. It starts at rotTime and falls by
    /// the sim time delta on each update.
    /// </summary>
    private List<float> DeadBodyRotTimeLeft;

    /// <summary>
    /// Length of the sinking stage in seconds. rotTime, removeAgentTime and burySpeed are all
    /// derived from it in the constructor.
    /// </summary>
    private float buryTime = 3.2f;
    private float rotTime;
    private float removeAgentTime;
    /// <summary>
    /// Downward speed while sinking, set so a body drops 1.1 units over buryTime: 1.1 / 3.2 is
    /// about 0.344 units per second.
    /// </summary>
    private float burySpeed;

    private GameMode gameMode;

    private EffectPathManager effectPathManager;
    public delegate void OnEntityDie (Entity entity);
    /// <summary>
    /// The events are static, so their handlers outlive this instance until UnloadContent clears
    /// them.
    /// </summary>
    public static event OnEntityDie On_EntityDie;

    public delegate void OnEntityDealDamage (int id, float damage);
    /// <summary>
    /// Raised after each processed entry with the caster id and the final health change, which is
    /// negative for damage and positive for healing.
    /// </summary>
    public static event OnEntityDealDamage On_EntityDealDamage;

    public delegate void OnEntityBeDealDamage (int id, float damage);
    public static event OnEntityBeDealDamage On_EntityBeDealDamage;

    public delegate void OnEntityTriggerCC (int id);
    public static event OnEntityTriggerCC On_EntityTriggerCC;

    public delegate void OnDamageTargetImmunity (int id);
    /// <summary>
    /// Raised with the caster id whenever the target's HealthComponent has Immunity set.
    /// </summary>
    public static event OnDamageTargetImmunity On_DamageTargetImmunity;

    public delegate void OnEntityAbsordDamage (int id, float absorb, float damage);

    public DamageCalculationSystem (bool subscribeSimTime) : base (Aspect.All(new Type[]{
            typeof (HealthComponent),
            typeof (HUDMediatorComponent)
            }),subscribeSimTime)
    {
        // These handlers have empty bodies. Subscribing keeps On_EntityDie non-null, which
        // ProcessEntities needs because it invokes the event without a null check.
        On_EntityDie += OnCharacterDie;
        On_EntityDealDamage += OnCharacterDealDamage;
        On_EntityTriggerCC += OnCharacterTriggerCC;

        // With buryTime 3.2, burySpeed is about 0.344, rotTime is 5.3 and removeAgentTime is 3.7.
        // A body therefore loses its agent 1.6 s after death, starts sinking at 2.1 s and is
        // deleted at 5.3 s.
        burySpeed = 1.1f / buryTime;
        rotTime = buryTime + 2.1f;
        removeAgentTime = buryTime + 0.5f;

        DeadEntityBodies = new List<int>();
        DeadBodyRotTimeLeft = new List<float>();
        effectPathManager = Service.Get<EffectPathManager>();
        gameMode = Service.Get<GameModeData>().CurrentMode;

    }

    /// <summary>
    /// Called by the base class once per matching entity inside ProcessEntities. It empties the
    /// entity's two damage queues and then ticks its knockback timer.
    /// </summary>
    public override void Process (Entity entity, float deltaTime)
    {
        // Entities are skipped before either queue is touched when the game is outside the
        // Processing state, or when they are disabled, ghost targets or already dead. Their queued
        // entries stay where they are.
        if(Service.Get<GameStaticData>().gameCurState != GameSceneState.Processing)
        {
            return;
        }

        if(!entity.IsEnabled)
        {
            return;
        }

        if(Tools.IsGhostTarget(entity))
        {
            return;
        }

        HealthComponent health = entity.GetComponent<HealthComponent>();
        HUDMediatorComponent hud = entity.GetComponent<HUDMediatorComponent>();

        if(!health.IsAlive())
        {
            return;
        }
        
        // Each entry carries its health change as the key. The DamageInfo is read from the top
        // entry before that same entry is popped for its key.
        while(health.preciseDamageList.Count > 0)
        {
            DamageInfo damageInfo = health.preciseDamageList.Peek().Value;
            float rawHealthChange = health.preciseDamageList.Pop().Key;
            //process damage data
            damageInfo.rawHealthChange = rawHealthChange;
            // Knockback is applied only for a negative change on a non-immune target with a
            // positive knockbackDistance. Heals and zero changes go straight to the post step.
            if(rawHealthChange < 0 && !health.Immunity) //damage
            {
                if(damageInfo.knockbackDistance>0)
                {
                    Tools.ProcessKnockBackByActiveSkill(damageInfo,entity);
                }

            }
            PostDamageCalculation(damageInfo, hud,damageInfo.forceTextType);
        }

        // Entries in this queue carry only the caster's skill. The health change is computed below
        // from the caster's stats at the moment the entry is processed.
        if(health.percentDamageList.Count > 0)
        {   
            SkillRoutine casterSkill;
            AttackComponent casterAtk;

            float rawHealthChange = 0.0f;
            DamageInfo damageInfo;
            while(health.percentDamageList.Count > 0)
            {
                damageInfo = health.percentDamageList.Pop();
                casterSkill = damageInfo.casterSkill;

                // An entry whose caster entity is disabled, or has no AttackComponent, has already
                // been popped and is dropped with no effect or event.
                if(!casterSkill.self.IsEnabled)  //will no longer deal damage to target
                {
                   continue; 
                }

                casterAtk = casterSkill.selfAttackComp;

                if(casterAtk == null)
                {
                    continue;
                }
                // A skill type with no case here leaves damageInfo.rawHealthChange as it was
                // queued, and the entry still goes through PostDamageCalculation.
                switch(casterSkill.skillType)
                {
                    case SkillTypeCode.NormalMeleeSkill:
                    case SkillTypeCode.NormalRangedSkill:
                    {
                        // For normal attacks, damage is attack power times the skill multiplier
                        // with a ±2% spread. It is reduced by defence, which is zero if the
                        // ignore-defence roll hits, and then negated. Example: 100 × 1.5 × 1.0 =
                        // 150; with a defence reduction of 0.2 this gives 120, stored as -120.
                        rawHealthChange = casterAtk.AttackPower * casterSkill.attackPowerMultiplier * Tools.Random.RangeFloat(0.98f, 1.02f); //damage
                        float defence = GetDefence(health, casterSkill.self, entity, damageInfo);
                        rawHealthChange = GetDamageReduceByDef(rawHealthChange, defence);
                        rawHealthChange = - rawHealthChange;
                        damageInfo.rawHealthChange = rawHealthChange;
                        // Crit, melee/ranged block and dodge are rolled here and stored on
                        // damageInfo, not folded into rawHealthChange. knockbackByDmgFlag makes
                        // OnAfterTakingHPChange apply damage-scaled knockback for these entries.
                        damageInfo.knockbackByDmgFlag = true;
                        damageInfo.critMutiplier = GetCriticalMultiplier(casterAtk, damageInfo);
                        damageInfo.normalSkillResMultiplier = GetMeleeRangedResistance(casterSkill, health);
                        GetDodgeChance(health, damageInfo);
                        break;
                    }
                    case SkillTypeCode.ActiveSkill:
                    case SkillTypeCode.PassiveSkill:
                    {
                        
                        // For active and passive skills there is no random spread and no
                        // ignore-defence roll. The target's full defencePower applies, and the
                        // result is scaled by skillPowerBonus. Example: 200 with a reduction of
                        // 0.25 gives 150, and a bonus of 1.2 makes it 180, stored as -180.
                        rawHealthChange = casterAtk.AttackPower * casterSkill.attackPowerMultiplier; //damage
                        float defence = health.defencePower;
                        rawHealthChange = GetDamageReduceByDef(rawHealthChange, defence) * casterSkill.skillPowerBonus;
                        rawHealthChange = -rawHealthChange;
                        damageInfo.rawHealthChange = rawHealthChange;
                        // Skill damage gets no damage-scaled knockback later. Its knockback is
                        // applied right here, and only for entries that deal damage.
                        damageInfo.knockbackByDmgFlag = false;
                        if(damageInfo.IsDealingDamage())
                        {
                            Tools.ProcessKnockBackByActiveSkill(damageInfo,entity);
                        }
                        break;
                    }
                    case SkillTypeCode.BonusEffectSkill:
                    {
                        // Bonus effects skip defence entirely: the change is simply minus attack
                        // power times the multiplier.
                        rawHealthChange = (-casterAtk.AttackPower * casterSkill.attackPowerMultiplier); // damage
                        damageInfo.rawHealthChange = rawHealthChange;
                        damageInfo.knockbackByDmgFlag = false;
                        break;
                    }
                }
                PostDamageCalculation(damageInfo, hud,damageInfo.forceTextType);
            }
        }

        // Runs on every update for a processed entity, even when both queues were empty.
        UpdateKnockbackComp(entity,deltaTime);
    }

    /// <summary>
    /// Order matters here. OnBeforeTakingHPChange sets fields on damageInfo, such as the element
    /// multiplier and the bonus-effect flag, before GetFinalHealthChange is read.
    /// OnAfterTakingHPChange then sees CurHealth with the change already applied.
    /// </summary>
    private void PostDamageCalculation(DamageInfo damageInfo, HUDMediatorComponent hud, HUDTextType forceTextType)
    {
        Entity target = damageInfo.target;
        HealthComponent health = target.GetComponent<HealthComponent>();
        SkillRoutine casterSKill = damageInfo.casterSkill;
        bool critFlag = damageInfo.critFlag;
        bool dodgeFlag = damageInfo.dodgeFlag;
        bool ignoreDefFlag = damageInfo.ignoreDefFlag;
        bool normalSkillResFlag = damageInfo.normalSkillResFlag;
        bool knockbackByDmgFlag = damageInfo.knockbackByDmgFlag;
        OnBeforeTakingHPChange(damageInfo, hud);

        //calculate final health
        health.CurHealth += damageInfo.GetFinalHealthChange();
        OnAfterTakingHPChange(damageInfo, hud,forceTextType);
    }

    /// <summary>
    /// Prepares damageInfo and raises the hit events before health changes. It never alters
    /// rawHealthChange.
    /// </summary>
    private void OnBeforeTakingHPChange(DamageInfo damageInfo, HUDMediatorComponent hud)
    {
        Entity target = damageInfo.target;
        HealthComponent targetHealth = target.GetComponent<HealthComponent>();
        EventManagerSystem eventManager = Service.Get<EventManagerSystem>();

        //cc calculation
        if(damageInfo.casterSkill is ActiveSkillRoutine)
        {
            // Only ActiveSkillRoutine casters roll for a bonus effect. A success sets
            // addBonusEffectFlag, which OnAfterTakingHPChange acts on after health is applied.
            GetCCchance(damageInfo);           
        }

        //cal element counter
        if(damageInfo.IsDealingDamage()
           &&Tools.IsValidEntity<HealthComponent>(damageInfo.casterSkill.self) 
           && targetHealth != null)
        {
           // The element multiplier is computed only for damaging entries from a valid caster.
           // Otherwise it keeps whatever value damageInfo already holds.
           damageInfo.elementSuperEffectiveMultiplier = Tools.GetElementCounterValue(damageInfo.casterSkill.self.GetComponent<HealthComponent>(),targetHealth);          
        }

        //action events
        switch(damageInfo.casterSkill.skillType)
        {
            // Active and passive skills raise the skill-hit pair, bonus effects raise their own
            // pair, and every other type raises the attack-hit pair. Each pair notifies the caster
            // first and then the target.
            case SkillTypeCode.ActiveSkill:  
            case SkillTypeCode.PassiveSkill:  
            {
                eventManager.NotifyEvent(GameEvent.SelfAsCaster_SkillHitATarget,damageInfo.casterSkill.self,damageInfo);
                eventManager.NotifyEvent(GameEvent.SelfAsTarget_BeingHitBySkill,damageInfo.target,damageInfo);
                break;
            }
            case SkillTypeCode.BonusEffectSkill:  
            {
                eventManager.NotifyEvent(GameEvent.SelfAsCaster_BEHitATarget,damageInfo.casterSkill.self,damageInfo);
                eventManager.NotifyEvent(GameEvent.SelfAsTarget_BeingHitByBE,damageInfo.target,damageInfo);
                break;
            }
            default:
            {
                eventManager.NotifyEvent(GameEvent.SelfAsCaster_AtkHitATarget, damageInfo.casterSkill.self, damageInfo);
                eventManager.NotifyEvent(GameEvent.SelfAsTarget_BeingHitByAtk,damageInfo.target,damageInfo); 
                break; 
            }
        }

        //damage canceling events
        if(targetHealth.Immunity)
        {
            // Immunity is reported whenever the target is immune, whether or not this entry deals
            // damage.
            if(On_DamageTargetImmunity != null && Tools.IsValidEntity(damageInfo.casterSkill.self) )
            {
                On_DamageTargetImmunity(damageInfo.casterSkill.self.Id);           
            }
        }
        if (damageInfo.rawHealthChange < 0)
        {           
            // A damaging entry that was blocked by immunity or dodged raises AttackFail for normal
            // attacks only. Active, passive and bonus-effect skills stay silent here.
            if (damageInfo.immuFlag || damageInfo.dodgeFlag)
            {
                switch(damageInfo.casterSkill.skillType)
                {
                    case SkillTypeCode.ActiveSkill:   
                    case SkillTypeCode.BonusEffectSkill:   
                    case SkillTypeCode.PassiveSkill:   
                        break;
                    default: eventManager.NotifyEvent(GameEvent.SelfAsCaster_AttackFail, damageInfo.casterSkill.self, damageInfo);
                        break;
                }
                return;
            }       
        }

    }

    /// <summary>
    /// Reacts to the change that PostDamageCalculation just applied. finalHealthChange is taken
    /// again from damageInfo and is positive for heals and negative for damage.
    /// </summary>
    private void OnAfterTakingHPChange(DamageInfo damageInfo, HUDMediatorComponent hud, HUDTextType forceTextType = HUDTextType.NONE)
    {
        EventManagerSystem eventManager = Service.Get<EventManagerSystem>();
        HealthComponent targetHealth = damageInfo.target.GetComponent<HealthComponent>();
        float finalHealthChange = damageInfo.GetFinalHealthChange();

        if(finalHealthChange>0)
        {
            eventManager.NotifyEvent(GameEvent.SelfAsCaster_AfterHealOther,damageInfo.casterSkill.self,damageInfo);
            eventManager.NotifyEvent(GameEvent.SelfAsTarget_AfterBeingHealed,damageInfo.target,damageInfo);
        }
        else if (finalHealthChange<0)
        {
            // Bonus-effect damage raises no after-damage events. Active and passive skills use the
            // skill pair, and every other type uses the attack pair.
            switch(damageInfo.casterSkill.skillType )
            {
                case SkillTypeCode.ActiveSkill:  
                case SkillTypeCode.PassiveSkill: 
                {              
                    eventManager.NotifyEvent(GameEvent.SelfAsCaster_AfterSkillDealdam, damageInfo.casterSkill.self, damageInfo);
                    eventManager.NotifyEvent(GameEvent.SelfAsTarget_AfterTakenDamBySkill, damageInfo.target, damageInfo);
                    break;
                }
                case SkillTypeCode.BonusEffectSkill:  
                {
                    break;
                }
                default:
                {
                    eventManager.NotifyEvent(GameEvent.SelfAsCaster_AfterAtkDealdam,damageInfo.casterSkill.self,damageInfo);
                    eventManager.NotifyEvent(GameEvent.SelfAsTarget_AfterTakenDamByAtk,damageInfo.target,damageInfo);
                    break;
                }
            }       
        }

        // Kill events need the target to be dead now, while CurHealth minus the change, taken as
        // its health before this entry, is above zero. Example: a target at 30 hit for -50 ends at
        // -20, and -20 - (-50) = 30 > 0, so this hit counts as the kill.
        if(damageInfo.IsDealingDamage()
           && !targetHealth.IsAlive() 
           && targetHealth.CurHealth - finalHealthChange > 0)
        {
            eventManager.NotifyEvent(GameEvent.SelfAsCaster_KilledTarget, damageInfo.casterSkill.self, damageInfo);
            eventManager.NotifyEvent(GameEvent.SelfAsTarget_Death, damageInfo.target, damageInfo);
        }



        GenerateBehitEffect(finalHealthChange, damageInfo.critFlag,  damageInfo.casterSkill, damageInfo.target,damageInfo.IsSuperEffectOnTarget);

        //behit sound
        if(targetHealth.behitSound != null &&
           Tools.Random.RangeFloat(0,1) < effectPathManager.playingBehitSoundChance &&
           UnityEngine.Time.time - targetHealth.lasttimeBehitSoundPlayed >= effectPathManager.behitSoundPlayDelay &&
           finalHealthChange < 0
           ||
           targetHealth.CurHealth + finalHealthChange <= 0)           
        {
            // The condition groups as (sound set AND a roll under playingBehitSoundChance AND at
            // least behitSoundPlayDelay seconds since the last sound AND damage) OR CurHealth +
            // finalHealthChange <= 0, because && binds tighter than ||. The second part plays the
            // sound without the throttle.
            targetHealth.lasttimeBehitSoundPlayed = UnityEngine.Time.time;
            SoundManager.Get().PlayGameSfx(SoundGroup.CHARACTER_VOICES, targetHealth.behitSound, false);
        }
        //character flash red
        if(finalHealthChange < 0)
        {
            // FlashCharacter uses the caster's element only when the element multiplier is above
            // 1. Otherwise the target flashes neutral.
            FlashCharacter(damageInfo.target.GetComponent<CachingComponent>(),damageInfo.elementSuperEffectiveMultiplier,GetCasterElement(damageInfo.casterSkill));
        }

        if(damageInfo.IsDealingDamage()
           && damageInfo.knockbackByDmgFlag)
        {
            // Only normal attacks set knockbackByDmgFlag, so only they get damage-scaled knockback
            // here.
            Tools.ProcessKnockBackByDmg(damageInfo.casterSkill,damageInfo.target,finalHealthChange);
        }

        if(damageInfo.critFlag)
        { 
            // A crit shakes the camera and shows the crit text on the target's HUD.
            Service.Get<SignalManager>().shakeCameraSignal.Dispatch();
            HUDTextInfo hudText = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.CRIT_TEXT);
            hud.ShowEffectText(LocalizationText.CRIT_TEXT,hudText);
        }
        // Within this class the flag is set only by GetCCchance, which runs only for
        // ActiveSkillRoutine casters, and that matches the cast below. The CC event is raised for
        // the ActiveSkill type but not for PassiveSkill.
        if(damageInfo.addBonusEffectFlag)
        {
            ((ActiveSkillRoutine)damageInfo.casterSkill).CastPassiveSkill(damageInfo.target);
            if(damageInfo.casterSkill.skillType == SkillTypeCode.ActiveSkill)
            {
                if(On_EntityTriggerCC != null)
                {                    
                    On_EntityTriggerCC(damageInfo.casterSkill.self.Id);
                }
            }
        }

        if(damageInfo.addBonusEffectFlag)
        {
            eventManager.NotifyEvent(GameEvent.SelfAsCaster_AddBEToOther,damageInfo.casterSkill.self,damageInfo);
            eventManager.NotifyEvent(GameEvent.SelfAsTarget_GotBonusEffect,damageInfo.target,damageInfo);
        }

        //on dead drop coin effect and sound
        if(targetHealth.IsAlive() == false)
        {       
           // A dead target drops the coin effect and the delayed coin sound only in DUNGEON and
           // DAILY modes. The coin faces the caster's forward direction.
           if(gameMode == GameMode.DUNGEON
            ||gameMode == GameMode.DAILY)
           {
                GameObject coinEffect = ObjectPool.SpawnEffect("Prefabs/coin", damageInfo.target.GetComponent<TransformComponent>().absolutePosWorldView);
                coinEffect.transform.forward = damageInfo.casterSkill != null ? damageInfo.casterSkill.selfTransform.forward : -damageInfo.target.GetComponent<TransformComponent>().forward;
                RotCoroutiner.StartCoroutine(DelayPlayDropCoinSound());   
           }
                  
        }

        //memory target
        if(AutoTargetController.Instance.TargetMode == AutoTargetMode.High)
        {
            // The leader's damage memory is updated only while auto-targeting is in High mode.
            CalculateDamageMemoryForLeader(damageInfo.target, finalHealthChange, damageInfo.casterSkill);
        }
        
        //crossmark
        if(damageInfo.ignoreDefFlag)
        {
            // The ignore-defence text and cross effect are parented to the target's character
            // object and turned to face back toward the caster.
            HUDTextInfo ignoreDefText = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.IGNORE_DEF);
            hud.ShowEffectText(LocalizationText.IGNORE_DEF, ignoreDefText);
            GameObject effectIgnoreDef = ObjectPool.SpawnEffect(effectPathManager.IgnoreDefEffect,damageInfo.target.GetComponent<TransformComponent>().absolutePosWorldView);
            effectIgnoreDef.transform.parent = damageInfo.target.GetComponent<CharacterMediatorComponent>().GetGameObject().transform;
            effectIgnoreDef.transform.forward = -damageInfo.casterSkill.selfTransform.forward;
        }
        // Block feedback is shown only for damaging entries with normalSkillResFlag set. Any type
        // other than NormalMeleeSkill gets the ranged effect and block text, and boss targets have
        // the effect scaled by bossScale.
        if(damageInfo.normalSkillResFlag && damageInfo.IsDealingDamage())
        {
            string effectName = string.Empty;
            if(damageInfo.casterSkill.skillType == SkillTypeCode.NormalMeleeSkill)
            {
                effectName = effectPathManager.NormalMeleeResEffect;
                hud.ShowBlockMelee();
            }
            else
            {
                effectName = effectPathManager.NormalRangedResEffect;
                hud.ShowBlockRange();
            }
            GameObject resEffect = ObjectPool.SpawnEffect(effectName,damageInfo.target.GetComponent<TransformComponent>().absolutePosWorldView);
            resEffect.transform.parent = damageInfo.target.GetComponent<CharacterMediatorComponent>().GetGameObject().transform;
            if (damageInfo.target.GetComponent<TransformComponent>().isBoss)
            {
                Tools.ScaleEffect(resEffect, damageInfo.target.GetComponent<TransformComponent>().bossScale);
            }
        }

        // Only bonus-effect skills pass an element to the HUD. forceTextType overrides the
        // element-counter text when it is not NONE.
        SetHUDIndicator(finalHealthChange, hud, targetHealth, damageInfo.critFlag, damageInfo.immuFlag, damageInfo.dodgeFlag, GetSkillElement(damageInfo.casterSkill), damageInfo.elementSuperEffectiveMultiplier, GetCasterElement(damageInfo.casterSkill), forceTextType);
        if(damageInfo.target.Tag != null && damageInfo.target.Tag == "l" )
        {
           // A tag "l" target also drives the warning mask with its remaining health fraction; for
           // example, 25 of 100 sends 0.25.
           Service.Get<SignalManager>().flashWarningMaskSignal.Dispatch(targetHealth.CurHealth / targetHealth.MaxHealth);
        }

        //action events
        if(On_EntityDealDamage != null 
            && damageInfo.casterSkill != null
            && Tools.IsValidEntity(damageInfo.casterSkill.self))
        {
            On_EntityDealDamage(damageInfo.casterSkill.self.Id, finalHealthChange);
        }
        
        // A tag "l" target has its action listener woken only inside this block, which needs a
        // subscriber to On_EntityBeDealDamage. The action is Skill for active and passive skills
        // and Attack for every other type.
        if(On_EntityBeDealDamage != null 
           && Tools.IsValidEntity(damageInfo.target))
        {
            On_EntityBeDealDamage(damageInfo.target.Id, finalHealthChange);

            EntityActionListenerComponent tarListenerComp = damageInfo.target.GetComponent<EntityActionListenerComponent>();
            if(damageInfo.target.Tag == "l")
            {
                EntityAction awakeAction;
                if(damageInfo.casterSkill.skillType == SkillTypeCode.ActiveSkill
                  || damageInfo.casterSkill.skillType == SkillTypeCode.PassiveSkill)
                    awakeAction = EntityAction.Skill;
                else awakeAction = EntityAction.Attack;
                tarListenerComp.AwakeAction(awakeAction);
            }
        }


    }

    /// <summary>
    /// Counts the knockback timer down by the frame delta. No lower bound is applied here.
    /// </summary>
    private void UpdateKnockbackComp(Entity entity, float dt)
    {
        if(entity.HasComponent<KnockbackOnFlagComponent>())
        {
            KnockbackOnFlagComponent knockbackComp = entity.GetComponent<KnockbackOnFlagComponent>();
            knockbackComp.countTimeKnockback -= dt;
        }
    }

    /// <summary>
    /// For damage, a crit spawns the crit effect. A non-crit super-effective hit from a valid
    /// caster spawns that caster's element effect. Every other case falls through to the skill's
    /// damage element, where ElementType.None shows the plain hit effect only on a non-crit. For
    /// healing, only ActiveSkill spawns an effect. Only effects stored in behitEffect are parented
    /// to the character.
    /// </summary>
    public void GenerateBehitEffect(float damage, bool critFlag, SkillRoutine skill, Entity target, bool isSuperEffective)
    {
        GameObject behitEffect = null;
        if(damage < 0)
        {
            if(critFlag)
            {
                GameObject critBehitEffect = ObjectPool.SpawnEffect(effectPathManager.BeingCritHitPath,target.GetComponent<TransformComponent>().absolutePosWorldView);
                critBehitEffect.transform.forward = skill.selfTransform.forward;
            }
            if(isSuperEffective && !critFlag
               && Tools.IsValidEntity<HealthComponent>(skill.self))
            {
               GenerateSuperEffectiveEffect(skill.self.GetComponent<HealthComponent>(), target);
            }
            else
            switch(skill.damageElementType)
            {
                case ElementType.BurnElement:
                {
                    behitEffect = ObjectPool.SpawnEffect(effectPathManager.ElementBurnBehitEffect,target.GetComponent<TransformComponent>().absolutePosWorldView);
                    break;
                }
                case ElementType.PoisonElement:
                {
                    behitEffect = ObjectPool.SpawnEffect(effectPathManager.ElementPoisonBehitEffect,target.GetComponent<TransformComponent>().absolutePosWorldView);
                    break;
                }
                case ElementType.FreezeElement:
                {
                    behitEffect = ObjectPool.SpawnEffect(effectPathManager.ElementFreezeBehitEffect,target.GetComponent<TransformComponent>().absolutePosWorldView);
                    break;
                }
                case ElementType.ShockElement:
                {
                    behitEffect = ObjectPool.SpawnEffect(effectPathManager.ElementShockBehitEffect,target.GetComponent<TransformComponent>().absolutePosWorldView);
                    break;
                }
                case ElementType.None:
                {
                    if(!critFlag)
                    {
                        GameObject effect = ObjectPool.SpawnEffect(effectPathManager.BeingHitPath,target.GetComponent<TransformComponent>().absolutePosWorldView);
                        if(skill.selfTransform != null)
                        {
                            effect.transform.forward = skill.selfTransform.forward;
                        }
                    }                    
                    break;
                }

            }

            //armor sound
            if(skill.selfAttackComp != null
                 && skill.selfAttackComp.armorCollisionSound != null)
            {
                // The armor sound plays only for normal attacks whose caster has an
                // armorCollisionSound set.
                if(skill.skillType == SkillTypeCode.NormalMeleeSkill
                    ||skill.skillType == SkillTypeCode.NormalRangedSkill)
                SoundManager.Get().PlayGameSfx(SoundGroup.IMPACT,skill.selfAttackComp.armorCollisionSound, false);
            }
        }
        else if(damage > 0)
        {
            if(skill.skillType == SkillTypeCode.ActiveSkill)
            {
                behitEffect = ObjectPool.SpawnEffect(effectPathManager.HealBehitEffect,target.GetComponent<TransformComponent>().absolutePosWorldView);
            }
        }
        if(behitEffect != null)
        {
            behitEffect.transform.parent = target.GetComponent<CharacterMediatorComponent>().GetCharacterObject().transform;
        }
    }

    /// <summary>
    /// Maps the caster's hero element to an effect: Fire to burn, Light to shock, Nature to poison,
    /// Water to freeze and Dark to dark. Any other role spawns nothing.
    /// </summary>
    public void GenerateSuperEffectiveEffect(HealthComponent casterHealth, Entity target)
    {
        GameObject behitEffect = null;
        switch(casterHealth.heroElementType)
        {
            case HeroRoleType.Fire:
            {
                behitEffect = ObjectPool.SpawnEffect(effectPathManager.ElementBurnBehitEffect,target.GetComponent<TransformComponent>().absolutePosWorldView);
                break;
            }
            case HeroRoleType.Light:
            {
                behitEffect = ObjectPool.SpawnEffect(effectPathManager.ElementShockBehitEffect,target.GetComponent<TransformComponent>().absolutePosWorldView);
                break;
            }
            case HeroRoleType.Nature:
            {
                behitEffect = ObjectPool.SpawnEffect(effectPathManager.ElementPoisonBehitEffect,target.GetComponent<TransformComponent>().absolutePosWorldView);
                break;
            }
            case HeroRoleType.Water:
            {
                behitEffect = ObjectPool.SpawnEffect(effectPathManager.ElementFreezeBehitEffect,target.GetComponent<TransformComponent>().absolutePosWorldView);
                break;
            }
            case HeroRoleType.Dark:
            {
                behitEffect = ObjectPool.SpawnEffect(effectPathManager.ElementDarkBehitEffect, target.GetComponent<TransformComponent>().absolutePosWorldView);
                break;
            }
            default:
                {
                    break;
                }
        }
        if (behitEffect != null)
        {
            behitEffect.transform.parent = target.GetComponent<CharacterMediatorComponent>().GetCharacterObject().transform;
        }
    }

    /// <summary>
    /// The events are static, so clearing them removes every handler attached by any instance or
    /// outside listener once this system unloads.
    /// </summary>
    public override void UnloadContent()
    {
        base.UnloadContent();
        On_EntityDie = null;
        On_EntityDealDamage = null;
        On_EntityBeDealDamage = null;
        On_EntityTriggerCC = null;    
    }

    /// <summary>
    /// Plays the coin sound 0.4 s after the coin effect spawns. It is started through
    /// RotCoroutiner.
    /// </summary>
    IEnumerator DelayPlayDropCoinSound()
    {
        yield return new WaitForSeconds(0.4f);
        SoundManager.Get().PlaySfx(UISfx.DROP_COIN, false, false);            
    }

    /// <summary>
    /// Keeps track of the enemy that hit the tag "l" leader hardest, and makes it the leader's
    /// current target. Only negative damage from normal attacks counts.
    /// </summary>
    private void CalculateDamageMemoryForLeader(Entity receiver,float damage, SkillRoutine casterSkill)
    {
        if(damage >= 0 || casterSkill == null)
        {
            return;
        }
        if(casterSkill.skillType != SkillTypeCode.NormalMeleeSkill
          && casterSkill.skillType != SkillTypeCode.NormalRangedSkill)
        {
            return;
        }
        if(receiver.Tag != "l")
        {
            return;
        }
        var leaderAtkComp = receiver.GetComponent<AttackComponent>();
        var leaderTransComp = receiver.GetComponent<TransformComponent>();
        // A remembered dealer other than the current caster is forgotten if it is being deleted,
        // or if its distance from the leader, as measured by Tools.SquareDistance, exceeds 5.7.
        if(leaderAtkComp.memoryDamDealer != null
           && leaderAtkComp.memoryDamDealer.Id != casterSkill.self.Id)
        {
            Entity memDamDealer = leaderAtkComp.memoryDamDealer;

            if(memDamDealer.DeletingState 
                || (memDamDealer.HasComponent<TransformComponent>()
                    && Tools.SquareDistance(leaderTransComp.absolutePos, memDamDealer.GetComponent<TransformComponent>().absolutePos) > 5.7f)
               )
            {
                leaderAtkComp.memoryDamDealer = null;
                leaderAtkComp.memoryDamage = 0.0f;
            }
        }

        // A different dealer replaces the memory only if its hit is larger in magnitude than
        // memoryDamage, and it is stored 10% larger. Example: memory 0 and a hit of -50 store -55;
        // another dealer's -52 then fails, -60 succeeds. Hits from the remembered dealer never
        // change the memory.
        if(leaderAtkComp.memoryDamDealer == null
           ||(leaderAtkComp.memoryDamDealer != null
              && leaderAtkComp.memoryDamDealer.Id != casterSkill.self.Id)
            )
        {
            if(damage < leaderAtkComp.memoryDamage && !casterSkill.self.DeletingState && Tools.SquareDistance(leaderTransComp.absolutePos,casterSkill.selfTransform.absolutePos) < 5.7f)
            {
                leaderAtkComp.memoryDamage = damage*1.1f;
                leaderAtkComp.memoryDamDealer = casterSkill.self;
                leaderAtkComp.currentTarget = casterSkill.self;
            }
        }

        
    }

    /// <summary>
    /// Flashes the caster's element only for super-effective hits, where the multiplier is above 1.
    /// Otherwise the flash is neutral.
    /// </summary>
    private void FlashCharacter(CachingComponent cm, float eleEffective, HeroRoleType dealerType)
    {
        if(eleEffective <= 1)
        {
            dealerType = HeroRoleType.Neutral;
        }
        cm.SetHitFlash(dealerType);
    }

    /// <summary>
    /// The base call runs Process for each entity first. The loop below then finds entities that
    /// are dead and not yet registered as bodies.
    /// </summary>
    protected override void ProcessEntities(IDictionary<int, Entity> entities)
    {
        base.ProcessEntities(entities);

        foreach(Entity enti in entities.Values)
        {
            if(!enti.GetComponent<HealthComponent>().IsAlive() && !DeadEntityBodies.Contains(enti.Id))
            {
                if(enti.HasComponent<SwapperComponent>())
                {
                    Service.Get<SignalManager>().swapHeroSignal.Dispatch(false);
                }
                else
                {
                    // This must run before the group is renamed below, because HuntDownAMonster
                    // counts only group "e".
                    if(Service.Get<GameModeData>().CurrentMode == GameMode.DUNGEON)
                    {
                        HuntDownAMonster(enti);
                    }
                    RemovePassiveFromDeadbody(enti);
                    On_EntityDie(enti);
                    enti.GetComponent<CharacterStateMachineComponent>().dieTrigger = true;
                    enti.GetComponent<HUDMediatorComponent>().SetDisplayHp(false);
                    enti.GetComponent<AgentComponent>().ClearPrefVelocity();
                    enti.GetComponent<StatusEffectComponent>().RemoveAllStatus();
                    // Revive info is saved before Tag and Group change, so
                    // DeadEntityBodyProcessing can restore the originals.
                    RevivableComponent revCmp = enti.GetComponent<RevivableComponent>();
                    if(revCmp != null)
                    {
                        revCmp.SaveReviveInfo(enti.Tag, enti.Group);
                    }
                    // Clearing the tag and moving group "a" to "x" and group "e" to "y" takes the
                    // body out of those groups. Other groups are left unchanged.
                    enti.Tag = null; 
                    if(enti.Group == "a")
                    {
                        enti.Group = "x";
                    }
                    else if(enti.Group == "e")
                    {
                        enti.Group = "y";
                    }
                    // The id and its timer are appended in the same pass, which keeps the two
                    // lists aligned by index.
                    DeadEntityBodies.Add(enti.Id);
                    if(!string.IsNullOrEmpty(enti.GetComponent<HealthComponent>().dieEffectPath))
                    {
                        ObjectPool.SpawnEffect(enti.GetComponent<HealthComponent>().dieEffectPath,enti.GetComponent<TransformComponent>().absolutePosWorldView);
                    }

                    DeadBodyRotTimeLeft.Add(rotTime);
                }

            }
        }
        // Bodies are advanced once per ProcessEntities call with the world's sim time delta, not
        // once per entity.
        DeadEntityBodyProcessing(entityWorld.SimTimeDelta);
    }

    /// <summary>
    /// Walks the lists from the end, so removing index i does not shift any entry that has not been
    /// visited yet.
    /// </summary>
    private void DeadEntityBodyProcessing(float deltaTime)
    {
        for(int i = DeadEntityBodies.Count-1; i >= 0; --i)
        {
            Entity entity = entityWorld.GetEntity(DeadEntityBodies[i]);
            // A body whose entity is no longer in the world is simply dropped from both lists.
            if(entity == null)
            {
                RemoveDeadBodyFromList(i);
                continue;
            }
            RevivableComponent revComp = entity.GetComponent<RevivableComponent>();
            // Revivable bodies never count down or rot. They stay listed until reviveTrigger is
            // set, and then get back their tag, group, full health and HUD, have their input
            // cleared and leave the list.
            if(revComp != null)  //revive character
            {
                if(revComp.reviveTrigger)
                {
                    
                    revComp.reviveTrigger = false;
                    entity.GetComponent<CharacterStateMachineComponent>().reviveTrigger = true;
                    entity.Tag = revComp.tag;
                    entity.Group = revComp.group;
                    HUDMediatorComponent hud = entity.GetComponent<HUDMediatorComponent>();
                    HealthComponent health = entity.GetComponent<HealthComponent>();
                    hud.SetActive(true);
                    hud.SetDisplayHp(true);
                    health.CurHealth = health.MaxHealth;
                    hud.SetHpInit(health.CurHealth,health.MaxHealth);                    
                    entity.GetComponent<MovementComponent>().ResetAccessLevel();
                    DLog.Log("revive the leader");
                    RemoveInputFromDeadbody(entity);
                    RemoveDeadBodyFromList(i);
                }
                continue;
            }
            //count time before setting inactive
            DeadBodyRotTimeLeft[i] -= deltaTime;

            // True only on the update where the timer crosses removeAgentTime. With 3.7 and dt
            // 0.06, going from 3.75 to 3.69 passes because 3.69 + 0.06 >= 3.7. On the next update,
            // 3.63 + 0.06 = 3.69 fails.
            if(DeadBodyRotTimeLeft[i] < removeAgentTime
                && DeadBodyRotTimeLeft[i] + deltaTime >= removeAgentTime)// the first time this is true after time tick desc
            {
                if(!entity.HasComponent<RevivableComponent>()) //no need to remove agent for leader
                {
                    entity.GetComponent<AgentComponent>().DestroyAgent();
                }
            }

            if(DeadBodyRotTimeLeft[i] <= 0)
            {
                // When the timer runs out, event subscriptions, the HUD, the game object and the
                // agent are removed before the entity is deleted and unlisted.
                Service.Get<EventManagerSystem>().UnsubscribeEvent(entity);
                entity.GetComponent<HUDMediatorComponent>().Remove();
                entity.GetComponent<CharacterMediatorComponent>().DestroyGameObject();//destroy graphics & events & controller
                entity.GetComponent<AgentComponent>().DestroyAgent();
                DLog.Log("888888 about to delete entity "+entity.Id);
                entity.Delete();
                RemoveDeadBodyFromList(i);
            }
            else if(DeadBodyRotTimeLeft[i] < buryTime)   //pillar sink stage
            {
                // Below buryTime seconds left, the entity position and its view move down by the
                // same step on each update.
                entity.GetComponent<TransformComponent>().absolutePos += Vector3.down * deltaTime * burySpeed;
                entity.GetComponent<CharacterMediatorComponent>().SetMovingBy(Vector3.down * deltaTime * burySpeed);
            }
        }
    }

    /// <summary>
    /// Deactivates every active CC on the dead entity except KnockbackSkill instances, then empties
    /// the list. Knockbacks are therefore dropped without being deactivated.
    /// </summary>
    private void RemovePassiveFromDeadbody(Entity e)
    {
        AttackComponent attackComp = e.GetComponent<AttackComponent>();
        for(int i = attackComp.activeCCList.Count-1; i >= 0; --i)
        {
            if(!(attackComp.activeCCList[i] is KnockbackSkill))
            {
                 attackComp.activeCCList[i].IsActive = false;
            }
        }
        attackComp.activeCCList.Clear();
    }

    /// <summary>
    /// Used on revive. Resets the input queue and both input pointers to inputRoot, clears the
    /// target and the attack trigger, and deactivates all active skills except those flagged as the
    /// new passive skill. The Tag check guards only the log line.
    /// </summary>
    private void RemoveInputFromDeadbody(Entity e)
    {
        if(e.Tag == "l")
        DLog.Log("remove input from leader");
        AttackComponent attackComp = e.GetComponent<AttackComponent>();
        attackComp.hasTarget = 0;
        attackComp.inputQueue.Clear();
        attackComp.processingInput = attackComp.inputRoot;
        attackComp.validateInput = attackComp.inputRoot;

        for(int i = 0; i < attackComp.activeSkillList.Count; ++i)
        {
            if(IsNotTheNewPassiveSkill(attackComp.activeSkillList[i]))
            {
                attackComp.activeSkillList[i].IsActive = false;
            }
        }
        CharacterStateMachineComponent stateComp = e.GetComponent<CharacterStateMachineComponent>();
        stateComp.attackTrigger = false;
    }

    /// <summary>
    /// Returns false only for an ActiveSkill-typed routine whose TheNewActiveSkillRoutine data has
    /// isTheNewPassiveSkill set. Every other skill returns true.
    /// </summary>
    public bool IsNotTheNewPassiveSkill(SkillRoutine skill)
    {
        if(skill.skillType == SkillTypeCode.ActiveSkill)
        {
            TheNewActiveSkillRoutine TNSkill = skill as TheNewActiveSkillRoutine;
            if(TNSkill.skillEffectData.isTheNewPassiveSkill)
            {
                DLog.Log("4444 not delete passive skill of "+TNSkill.self.Id + " " + TNSkill.GetType().ToString());
                return false;
            }
            return true;
        }
        return true;
    }

    /// <summary>
    /// Removes from both lists at the same index so they stay aligned.
    /// </summary>
    private void RemoveDeadBodyFromList(int index)
    {
        DeadBodyRotTimeLeft.RemoveAt(index);
        DeadEntityBodies.RemoveAt(index);
    }

    /// <summary>
    /// Only BonusEffectSkill reports its damage element. All other types report ElementType.None.
    /// </summary>
    private ElementType GetSkillElement(SkillRoutine skill)
    {
        switch(skill.skillType)
        {
            case SkillTypeCode.BonusEffectSkill:
                {
                    return skill.damageElementType;               
                }
            default: break;
        }
        return ElementType.None;
    }
    /// <summary>
    /// Falls back to Neutral when the caster is not a valid entity with a HealthComponent.
    /// </summary>
    private HeroRoleType GetCasterElement(SkillRoutine skill)
    {
        if(Tools.IsValidEntity<HealthComponent>(skill.self))
        {
            return skill.self.GetComponent<HealthComponent>().heroElementType;  
        }

        return HeroRoleType.Neutral;
    }

    private void OnCharacterDie(Entity e)
    {

    }   
    private void OnCharacterDealDamage(int id, float damage)
    {

    }
    private void OnCharacterBeDealDamage(int id, float damage)
    {

    }

    private void OnCharacterTriggerCC(int id)
    {

    }

    /// <summary>
    /// Called only in DUNGEON mode. Each death in group "e" adds one to monsterHuntCount, and a tag
    /// "b" death also dispatches a metric achievement signal.
    /// </summary>
    public void HuntDownAMonster(Entity e)
    {
        if(e.Group == "e")
        {
            AchievementTools.monsterHuntCount ++;
            if(e.Tag == "b")
            {
                Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(4,1));
            }
        }
    }

    /// <summary>
    /// The chance is critChance plus bonusCritChance; for example, 0.1 + 0.05 gives 15%. On success
    /// the multiplier is drawn between minCrit and maxCrit, and otherwise it is 1.
    /// </summary>
    private float GetCriticalMultiplier(AttackComponent casterAtk, DamageInfo damageInfo)
    {
        if(Tools.Random.RangeFloat(0,1) < casterAtk.critChance + damageInfo.bonusCritChance)
        {
            return Tools.Random.RangeFloat(casterAtk.minCrit, casterAtk.maxCrit);
        }
        return 1.0f;
    }

    /// <summary>
    /// On a successful block roll, the multiplier is 1 minus the block amount, floored at 0.
    /// Example: meleeBlockDamage 0.4 gives 0.6, and 1.3 gives 0. Skill types other than melee and
    /// ranged always get 1.
    /// </summary>
    private float GetMeleeRangedResistance(SkillRoutine skill, HealthComponent health)
    {
        float multiplier = 1.0f;
        switch (skill.skillType)
        {
            case SkillTypeCode.NormalMeleeSkill:
                if (Tools.Random.RangeFloat(0, 1) < health.meleeResistance)
                {
                    multiplier = 1- health.meleeBlockDamage;
                    if(multiplier < 0)
                    {
                        multiplier = 0;
                    }
                }
                return multiplier;
            case SkillTypeCode.NormalRangedSkill:
                if (Tools.Random.RangeFloat(0, 1) < health.rangedResistance)
                {
                    multiplier = 1 - health.rangeBlockDamage;
                    if (multiplier < 0)
                    {
                        multiplier = 0;
                    }
                }
                return multiplier;
            default: return 1.0f;
        }
    }

    /// <summary>
    /// The roll succeeds under dodgeChance plus bonusDodgeChance. Success sets dodgeFlag, which
    /// OnBeforeTakingHPChange and the HUD read later.
    /// </summary>
    private float GetDodgeChance(HealthComponent targetHealth, DamageInfo damageInfo)
    {
        if(Tools.Random.RangeFloat(0,1) < targetHealth.dodgeChance + damageInfo.bonusDodgeChance)
        {
            damageInfo.dodgeFlag = true;
            return 0.0f;
        }
        return 1.0f;
    }

    /// <summary>
    /// Delegates the chance check to the caster's PassiveSkillChanceCheck. Success sets
    /// addBonusEffectFlag, so the bonus effect is cast after health is applied.
    /// </summary>
    private bool GetCCchance(DamageInfo damageInfo)
    {
        if(((ActiveSkillRoutine)damageInfo.casterSkill).PassiveSkillChanceCheck(damageInfo))
        {
            damageInfo.addBonusEffectFlag = true;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Bundles the change and the target's current and maximum health with the flags into one
    /// ChangeHpParameter for the HUD. A forced text type is handed to ForceElementCounter.
    /// </summary>
    private void SetHUDIndicator(float damage, HUDMediatorComponent hud, HealthComponent health, bool critFlag = false, bool immuFlag = false, bool isDodge = false, ElementType element = ElementType.None ,float eleEffective = 1.0f, HeroRoleType dealerType = HeroRoleType.Neutral, HUDTextType forceTextType = HUDTextType.NONE)
    {
        ChangeHpParameter parameter = new ChangeHpParameter(damage, health.CurHealth, health.MaxHealth, critFlag, immuFlag, isDodge, element, eleEffective, dealerType);
        if(forceTextType != HUDTextType.NONE)
        {
            parameter.ForceElementCounter(forceTextType);
        }
        hud.ChangeHp(parameter);
    }

    /// <summary>
    /// The ignore-defence check uses the caster's ignoreDef plus the entry's bonus chance, unless
    /// the flag is already set. A hit sets the flag, which later shows the IGNORE_DEF text, and
    /// returns zero defence.
    /// </summary>
    private float GetDefence(HealthComponent health, Entity caster, Entity target, DamageInfo damageInfo)
    {
        
        if(damageInfo.ignoreDefFlag || Tools.Random.RangeFloat(0,1) < caster.GetComponent<HealthComponent>().ignoreDef + damageInfo.bonusIgnoreDefChance)
        {
            damageInfo.ignoreDefFlag = true;
            return 0;
        }
        return health.defencePower;
    }

    /// <summary>
    /// Scales damage by one minus the reduction from Tools.CalculateDamageReduction. Example: 200
    /// damage with a reduction of 0.25 gives 150.
    /// </summary>
    public static float GetDamageReduceByDef(float dmg, float def)
    {
        float reduce = Tools.CalculateDamageReduction(def);
        return dmg * (1 - reduce);
    }
}
