/*
 * Runs a skill as a timeline of action blocks, advanced once per update through the half-open
 * window (timePassed, nextTime]. Block start frames are turned into seconds at 30 fps when the
 * routine is built, and any block whose time falls in the current window fires in that update. A
 * block can spawn an effect, push or turn the caster, launch projectiles, drop falling objects,
 * play a sound, signal the camera or test an area for targets. Projectiles are entities whose
 * ProjectileComponent holds a chain of modules, run by OnProjectileUpdate. Hits from projectiles
 * and area tests go through DefaultActionOnTarget, which plays the registered be-hit effects and
 * deals damage. When the duration countdown reaches zero the routine is marked inactive, and
 * CleanupOnExit recycles the effects it spawned and returns movement control.
 */
namespace rot.main.thenewskill{
    using System.Collections.Generic;
    using UnityEngine;
    using drataTo.Utils.Core;
    using rot.effectEditor;
    using rot.main.components;
    using rot.main.datamanager;
    using rot.main.pmodule;
    using rot.main.skill;
    using Tools = rot.utils.Tools;

    /// <summary>
    /// Overrides the update, projectile-update, collision, passive-chance and cleanup hooks of
    /// ProjectileSkillRoutine with timeline-driven behaviour.
    /// </summary>
    public class TheNewActiveSkillRoutine : ProjectileSkillRoutine
    {

        /// <summary>
        /// One flag per action block, sized in Initialization. SetEffect sets a slot, and
        /// ProcessingActionBlocks skips any slot that is set.
        /// </summary>
        public bool[] passedActions;
        /// <summary>
        /// The blocks are stored by reference, so the countdown, speed and trajectory values
        /// written by this class land on the caller's ActionBlock objects.
        /// </summary>
        public List<ActionBlock> actionBlocks;
        /// <summary>
        /// Callback times in seconds, parallel by index to callbackFuncs.
        /// </summary>
        public List<float> eventCallback;
        /// <summary>
        /// Each pair holds a spawned effect and the index of its block, so the block's offset can
        /// be read again every frame.
        /// </summary>
        public List<KeyValuePair<GameObject, int>> followingList;
        /// <summary>
        /// Ids of targets that have already had a passive-skill roll during this routine.
        /// </summary>
        protected List<int> passiveCheckAlready = new List<int>();
        /// <summary>
        /// Effects with a set lifetime, recycled when their countdown runs out or at exit,
        /// whichever comes first.
        /// </summary>
        protected List<CleanManuallyInfo> cleanManuallyAfterSkillEnd = new List<CleanManuallyInfo>();
        /// <summary>
        /// Effects without an end frame. They stay alive until CleanupOnExit.
        /// </summary>
        protected List<GameObject> gameObjectList = new List<GameObject>();


        /// <summary>
        /// Together with nextTime, bounds the window (timePassed, nextTime] that block and callback
        /// times are tested against. It starts at 0 and advances by dt each update.
        /// </summary>
        protected float timePassed;
        protected float nextTime;
        /// <summary>
        /// Remaining lifetime in seconds. Initialization may lengthen it so that it outlasts the
        /// latest event callback.
        /// </summary>
        public float skillDurationCountdown;
        /// <summary>
        /// Position and facing taken once at construction. FirstPlace effects and
        /// StraightWithFirstRotation projectiles use them instead of the live transform.
        /// </summary>
        public Vector3 firstPlaceWorldView;
        public Vector3 firstPlaceForward;
        public Vector3 firstPlace;

        /// <summary>
        /// Converts frame numbers to seconds, so frame 15 is 0.5 s.
        /// </summary>
        protected float fps = 30f;

        /// <summary>
        /// Rotation state set by AddRotateRequest and consumed by ProcessingRotation. The heading
        /// is always recomputed from originalForward plus the accumulated angle.
        /// </summary>
        float rotateCountdown;
        Vector3 originalForward;
        float rotatedAngle;

        float projectileSpeedAcce = 3f;
        float rotateSpeed;

        public delegate void Callback();

        /// <summary>
        /// One slot per eventCallback entry, filled through AddCallbackEvent. Null slots are
        /// skipped when their time comes.
        /// </summary>
        public Callback[] callbackFuncs;

        /// <summary>
        /// Time in seconds at which the skill becomes independent and releases UserAccess movement.
        /// A value of 0 or less never triggers that release during the update.
        /// </summary>
        protected float independentMoment;
        /// <summary>
        /// When above zero, damage is built with a knockback of this distance.
        /// </summary>
        public float defaultKnockbackOnDamageDistance;

        public SkillEffectData3 skillEffectData;

        /// <summary>
        /// Be-hit effect paths collected as BehitEffect blocks fire. Only hits after that point
        /// spawn them.
        /// </summary>
        public List<string> behitEffects = new List<string>();

        /// <summary>
        /// Uses skillEffectData.skillPower when it is 0 or more, otherwise activeSkillPw/100 (for
        /// example 150 gives 1.5). The bonus multiplier is skillMulBonus/100. Knockback distance is
        /// passed only when knockbackOnDamage is set. The data is assigned before Initialization so
        /// that the parameter transfer there can see it.
        /// </summary>
        public TheNewActiveSkillRoutine(Artemis.Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData,PassiveSkillCreator passiveSkill) : 
            base(self, (skillEffectData.skillPower >= 0f?skillEffectData.skillPower:(float)(abilities.activeSkillPw/100f)), (float)(abilities.skillMulBonus/100f), passiveSkill) {
            this.skillEffectData = skillEffectData;
            Initialization(skillEffectData.actionBlocks, skillEffectData.GetEventCallbackInSecond(), skillEffectData.independentMoment, skillEffectData.skillDurationSetting, skillEffectData.knockbackOnDamage?skillEffectData.knockbackDistance:0);
            // Set after Initialization, so it takes the caller's knockback level.
            knockbackLevel = (int)abilities.skillKnockBacklevel;
        }

        /// <summary>
        /// Builds the routine from raw timeline values with no skill data, so the skill bonus
        /// multiplier is 0, the parameter transfer is skipped and projectile radius falls back to
        /// 0.8.
        /// </summary>
        public TheNewActiveSkillRoutine(Artemis.Entity self, float attackPowerMultiplier, PassiveSkillCreator passiveSkill, List<ActionBlock> actionBlocks, List<float> eventCallback, float independentMoment, float skillDuration, float knockbackOnDamageDistance) :
            base(self, attackPowerMultiplier, 0f, passiveSkill) {
            Initialization(actionBlocks, eventCallback, independentMoment, skillDuration, knockbackOnDamageDistance);
        }

        /// <summary>
        /// Shared setup for both constructors. It snapshots the start pose, converts block frames
        /// to seconds, fixes the duration, and fires the start-of-skill camera signal and voice.
        /// </summary>
        void Initialization(List<ActionBlock> actionBlocks, List<float> eventCallback, float independentMoment, float skillDuration, float knockbackOnDamageDistance) {
            if (skillEffectData != null) {
                Utils.TransferSkillParameter(skillEffectData, this, this.GetType());
            }
            timePassed = 0;
            // Grants UserAccess on the caster's movement. ReleaseMovingAccessLevel removes it
            // exactly once, either at independentMoment or at exit.
            if (selfMovement != null) {
                selfMovement.AddAccessLevel(AccessLevel.UserAccess);
            }

            if (self != null) {
                // The start pose is taken only when the caster has both a Transform and a Health
                // component. Otherwise the first-place vectors stay zero.
                if (self.HasComponent<TransformComponent>() && this.self.HasComponent<HealthComponent>()) {
                    firstPlace = selfTransform.absolutePos;
                    firstPlaceWorldView = selfTransform.absolutePosWorldView;
                    var attackComp = self.GetComponent<AttackComponent>();

                    firstPlaceForward = attackComp.autoTargetDirection ? SetAutoTargetDirection() : self.GetComponent<TransformComponent>().forward;
                }
            }

            passedActions = new bool[actionBlocks.Count];

            this.actionBlocks = actionBlocks;
            this.eventCallback = eventCallback;

            this.independentMoment = independentMoment;
            // A positive moment holds the skill as non-independent until ProcessingSkillLogic
            // crosses that time. Otherwise the base value is kept.
            if (independentMoment > 0f) {
                this.isIndependentSkill = false;
            }
            skillDurationCountdown = skillDuration;

            followingList = new List<KeyValuePair<GameObject, int>>();

            if (selfAttackComp != null) {
                damageElementType = selfAttackComp.elementType;
            }

            // The duration is stretched past the latest callback so that every callback window is
            // reached. For example, a callback at 2.5 s with a 2.0 s duration gives 2.6 s.
            if (eventCallback!=null) {
                callbackFuncs = new Callback[eventCallback.Count];
                for (int i = 0; i < eventCallback.Count; i++) {
                    if (eventCallback[i] > skillDurationCountdown) {
                        skillDurationCountdown = eventCallback[i] + 0.1f;
                    }
                }
            }

            // The start frame becomes a time in seconds: frame 15 at 30 fps is 0.5 s. Frame 0 gets
            // float.Epsilon because the firing test needs countdown > timePassed, and timePassed
            // starts at 0, so a countdown of exactly 0 would never fire.
            for (int i = 0; i < actionBlocks.Count; i++) {
                if (actionBlocks[i].startFrame == 0) {
                    actionBlocks[i].countdown = float.Epsilon;
                } else {
                    actionBlocks[i].countdown = actionBlocks[i].startFrame / fps;
                }
            }

            defaultKnockbackOnDamageDistance = knockbackOnDamageDistance;

            // The focus signal is sent at start only for non-passive skills on a caster tagged "l"
            // with isShowCam on. If a cameraZoom block exists, the signal waits for that block's
            // time instead.
            if (self != null && !skillEffectData.isTheNewPassiveSkill && self.Tag == "l" && Core.Service.Get<GameStaticData>().isShowCam && !IsCamZoomCustomized()) {
                Core.Service.Get<SignalManager>().focusSkillSignal.Dispatch();
            }

            if (selfAttackComp != null){
                AudioClip clip;
                // Picks one of the two skill voices with equal chance. If the chosen clip is null,
                // nothing plays.
                if(Tools.Random.RangeFloat(0f,1f) < 0.5f){
                    clip = selfAttackComp.skillVoice1;
                } else {
                    clip = selfAttackComp.skillVoice2;
                }
                if (clip != null){
                    SoundManager.Get().PlayGameSfx(SoundGroup.CHARACTER_VOICES,clip,false);
                }
            }

        }
        /// <summary>
        /// True if any block is a cameraZoom block. Initialization uses this to decide whether to
        /// focus the camera at once or leave it to that block.
        /// </summary>
        protected virtual bool IsCamZoomCustomized() {
            foreach(var block in actionBlocks) {
                if(block.type == ActionBlock.Type_cameraZoom) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Marks the slot as passed so that ProcessingActionBlocks will never fire it, and returns
        /// the block's effect path.
        /// </summary>
        protected string SetEffect(int slot) {
            passedActions[slot] = true;
            return actionBlocks[slot].effectPath;
        }

        /// <summary>
        /// For Falling blocks, sets speed to 7 units over the block's duration at 30 fps. For
        /// example, frames 10 to 25 last 0.5 s, giving 14 units/s. Other types return the stored
        /// speed.
        /// </summary>
        protected float GetSpeed(int slot) {
            if (actionBlocks[slot].type == ActionBlock.Type_Falling) {
                actionBlocks[slot].speed = 7 / ((actionBlocks[slot].endFrame - actionBlocks[slot].startFrame) / 30f);
            }
            return actionBlocks[slot].speed;
        }


        /// <summary>
        /// Static, so it is shared by every routine. It is both the spawn height and the falling
        /// distance used by AddFallingProjectile.
        /// </summary>
        public static float fallingHeight = 7f;

        /// <summary>
        /// The base update runs before this routine's timeline for the frame.
        /// </summary>
        public override void OnUpdate(float dt) {
            base.OnUpdate(dt);
            ProcessingSkillLogic(dt);
        }

        /// <summary>
        /// The steps run in a fixed order: duration, independence, effects that follow the caster,
        /// rotation, new blocks, callbacks, timed cleanup, falling objects. timePassed advances
        /// only at the end, so every step tests the same window. Reaching zero duration marks the
        /// routine inactive, but the rest of this frame still runs.
        /// </summary>
        public virtual void ProcessingSkillLogic(float dt) {
            skillDurationCountdown -= dt;
            if (skillDurationCountdown <= 0) {
                this.IsActive = false;
            }

            // For example, timePassed 0.5 with dt 0.033 gives the window (0.5, 0.533].
            nextTime = timePassed + dt;

            // Fires only in the one update whose window contains independentMoment.
            if (independentMoment > timePassed && independentMoment <= nextTime) {
                isIndependentSkill = true;
                ReleaseMovingAccessLevel();
            }

            // Effects already spawned are moved to the current pose before new ones spawn. New
            // Character-following effects are placed by the block code itself.
            ProcessingFollowingEffect();

            ProcessingRotation(dt);

            ProcessingActionBlocks();
            ProcessingEventCallback();

            ProcessingCleanManuallyEffect(dt);

            ProcessingFallingProjectile(dt);
            timePassed = nextTime;
        }


        protected virtual void ProcessingActionBlocks() {
            for (int i = 0; i < actionBlocks.Count; i++) {
                // A block fires when its start time lies in this frame's window and its slot is
                // not marked. Because the window only moves forward, each time is crossed at most
                // once for positive dt.
                if (!passedActions[i] && actionBlocks[i].countdown > timePassed && actionBlocks[i].countdown <= nextTime) {

                    switch (actionBlocks[i].type) {
                        //播放特效
                        case ActionBlock.Type_Effect:
                            // Spawns the effect from the pool, then places it. The trail is
                            // switched back on at the end of the block, after the effect has been
                            // placed.
                            var effect = ObjectPool.SpawnEffect(actionBlocks[i].effectPath);
                            Xft.XWeaponTrail trail = null;
                            if (actionBlocks[i].isTrail) {
                                var trails = effect.GetComponentsInChildren<Xft.XWeaponTrail>(true);
                                if (trails != null && trails.Length >= 1) {
                                    trail = trails[0];
                                }
                                if (trail != null) {
                                    trail.Deactivate();//要在SetActive(true)前关闭trail，让第一帧不出现
                                }
                            }

                            var pos = selfTransform.absolutePosWorldView + selfTransform.forward * actionBlocks[i].offset + new Vector3(0f, 0.015f, 0f);//平躺沙尘以前prefab是y右0.015
                            if (pos.y < 0f) {
                                pos.y = 0.015f;//沙尘不允许下陷
                            }
                            effect.transform.position = pos;
                            effect.transform.forward = selfTransform.forward;

                            // Character effects are re-placed every frame through followingList.
                            // Joint effects are parented to the cached joint at index, and a
                            // negative index leaves them in world space. FirstPlace effects are
                            // moved to the start snapshot.
                            switch (actionBlocks[i].followedObject) {
                                case FollowedObject.Character:
                                    followingList.Add(new KeyValuePair<GameObject, int>(effect, i));
                                    break;
                                case FollowedObject.Joint:
                                    if (actionBlocks[i].index >= 0) {
                                        effect.transform.parent = self.GetComponent<CachingComponent>().GetAllJoints()[actionBlocks[i].index];
                                        effect.transform.position = effect.transform.parent.position;
                                        effect.transform.rotation = effect.transform.parent.rotation;
                                    }
                                    break;
                                case FollowedObject.FirstPlace:
                                    effect.transform.position = firstPlaceWorldView + firstPlaceForward * actionBlocks[i].offset + new Vector3(0f, 0.015f, 0f);
                                    effect.transform.forward = firstPlaceForward;
                                    break;
                            }

                            if (actionBlocks[i].isTrail && trail != null) {
                                trail.Activate();
                            }

                            // Lifetime is counted from the spawn moment. For example, start frame
                            // 15 and end frame 45 give 45/30 - 0.5 = 1.0 s. Without an end frame,
                            // the effect lives until exit.
                            if (actionBlocks[i].endFrame > 0) {
                                cleanManuallyAfterSkillEnd.Add(new CleanManuallyInfo(effect, actionBlocks[i].endFrame / 30f - actionBlocks[i].countdown));
                            } else {
                                gameObjectList.Add(effect);
                            }


                            break;
                        //位移特效
                        case ActionBlock.Type_Move:
                            // Pushes the caster along the ground (x and z only) by moveDistance
                            // over the block's duration. The direction is either toward the auto
                            // target or the current facing.
                            Vector3 moveDirection;
                            if (actionBlocks[i].rotateTowardTarget) {
                                moveDirection = SetAutoTargetDirection();
                            } else {
                                moveDirection = selfTransform.forward;
                            }
                            
                            
                            this.self.GetComponent<MovementComponent>().AddMovingRequest(
                                MovingRequestPool.Instance.GetPushRequest(
                                    AccessLevel.AdvanceAccess,
                                    MovingRequest.AccessTypeMoving,
                                    new Vector2(moveDirection.x, moveDirection.z),
                                    actionBlocks[i].moveDistance,
                                    (actionBlocks[i].endFrame - actionBlocks[i].startFrame) / fps));
                            break;

                        case ActionBlock.Type_Rotate:
                            // Rotates the caster by rotateAngle, either at once or spread over the
                            // block's frames (see AddRotateRequest).
                            AddRotateRequest(actionBlocks[i].startFrame, actionBlocks[i].endFrame, actionBlocks[i].rotateAngle);
                            break;

                        case ActionBlock.Type_Projectile:
                            ClassifyProjectileType(actionBlocks[i]);
                            break;

                        case ActionBlock.Type_BehitEffect:
                            behitEffects.Add(actionBlocks[i].effectPath);
                            break;

                        case ActionBlock.Type_Falling:
                            AddFallingProjectile(actionBlocks[i].effectPath, actionBlocks[i].offset, actionBlocks[i].startFrame, actionBlocks[i].endFrame);
                            break;

                        case ActionBlock.Type_Sound:
                            ProcessingSound(actionBlocks[i].audioClipPath);
                            break;

                        case ActionBlock.Type_cameraZoom:
                            // Same camera conditions as at start, minus the zoom check, since this
                            // is the zoom block itself.
                            if (self!=null && !skillEffectData.isTheNewPassiveSkill && self.Tag == "l" && Core.Service.Get<GameStaticData>().isShowCam) {
                                Core.Service.Get<SignalManager>().focusSkillSignal.Dispatch();
                            }
                            break;

                        case ActionBlock.Type_detectRange://範圍偵測
                            // The origin is shifted distanceOffset.z along the facing and
                            // distanceOffset.x along its perpendicular. Index 0 gives a circle of
                            // radius offset. Index 1 gives a rectangle with radius offset/2 and
                            // height distanceOffset.y minus that radius (offset 2 and y 5 give 4
                            // and 1). Index 2 gives a triangle. Any other index tests nothing.
                            var detectDirection = Tools.Perpendicular(selfTransform.forward);
                            var detectOriginPos = selfTransform.absolutePos + selfTransform.forward * actionBlocks[i].distanceOffset.z + detectDirection * actionBlocks[i].distanceOffset.x;
                            
                            TransformComponent transformParam = null;
                            switch (actionBlocks[i].index){
                                case 0://圓形風格
                                    float radius = actionBlocks[i].offset;
                                    transformParam = new TransformComponent(detectOriginPos, Vector3.right, new CircleCollider(radius));
                                    break;
                                case 1://方形風格
                                    radius = actionBlocks[i].offset/2f;
                                    Vector3 detectNewForward;
                                    var height = actionBlocks[i].distanceOffset.y - radius;
                                    detectNewForward = Tools.RotateAroundY(selfTransform.forward,actionBlocks[i].rotateAngle);
                                    transformParam = new TransformComponent(detectOriginPos, detectNewForward, new RectangleCollider(height, radius));
                                    break;
                                case 2://三角形風格
                                    var height_t = actionBlocks[i].distanceOffset.y;
                                    var width = actionBlocks[i].offset;
                                    detectNewForward = Tools.RotateAroundY(selfTransform.forward, actionBlocks[i].rotateAngle);
                                    transformParam = new TransformComponent(detectOriginPos, detectNewForward, new TriangleCollider(width, height_t));
                                    break;
                            }
                            if (transformParam != null) {
                                // Hands the built collider to DetermineTargetsInCollider, with
                                // DefaultActionOnTarget as the action on each target.
                                DetermineTargetsInCollider(transformParam, DefaultActionOnTarget);
                            }

                            break;
                    }
                }
            }
        }



        /// <summary>
        /// A path containing "vfx" plays on the VFX group, and any other path (null or empty
        /// included) plays on CHARACTER_VOICES.
        /// </summary>
        public void ProcessingSound(string audioPath) {
            //選聲軌
            SoundGroup sg = SoundGroup.CHARACTER_VOICES;
            if (!string.IsNullOrEmpty(audioPath) && audioPath.Contains("vfx")){
                sg = SoundGroup.VFX;
            }
            SoundManager.Get().PlayGameSfx(sg, audioPath, false);
        }


        /// <summary>
        /// Each pair's Value is a block index, used to read that block's offset so the effect stays
        /// the same distance ahead of the caster.
        /// </summary>
        public void ProcessingFollowingEffect() {
            for (int i = 0; i < followingList.Count; i++) {
                followingList[i].Key.transform.position = selfTransform.absolutePosWorldView + selfTransform.forward * actionBlocks[followingList[i].Value].offset;
                followingList[i].Key.transform.forward = selfTransform.forward;
            }
        }

        /// <summary>
        /// Walks backward so that RemoveAt does not skip the next entry. Only entries whose
        /// countdown crosses zero this frame are recycled and removed.
        /// </summary>
        public void ProcessingCleanManuallyEffect(float dt) {
            for (int i = cleanManuallyAfterSkillEnd.Count - 1; i >= 0; i--) {
                if (cleanManuallyAfterSkillEnd[i].countdown > 0) {
                    cleanManuallyAfterSkillEnd[i].countdown -= dt;
                    if (cleanManuallyAfterSkillEnd[i].countdown <= 0) {
                        if (cleanManuallyAfterSkillEnd[i].go != null) {
                            ObjectPool.Recycle(cleanManuallyAfterSkillEnd[i].go);
                        }
                        cleanManuallyAfterSkillEnd.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Each callback whose time lies in this frame's window runs once. A slot with no
        /// registered delegate is skipped.
        /// </summary>
        public void ProcessingEventCallback() {
            if (eventCallback != null) {
                for (int i = 0; i < eventCallback.Count; i++) {
                    if (eventCallback[i] > timePassed && eventCallback[i] <= nextTime ) {
                        if ( callbackFuncs[i] != null) {
                            callbackFuncs[i]();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds rotateSpeed*dt to the running angle and turns toward originalForward rotated by
        /// that total. Because the heading comes from the saved start, small per-frame steps do not
        /// compound.
        /// </summary>
        public void ProcessingRotation(float dt) {
            if (rotateCountdown > 0) {
                rotateCountdown -= dt;
                rotatedAngle += rotateSpeed * dt;
                if (selfMovement != null) {
                    selfMovement.SetRotateTo(Tools.RotateAroundY(originalForward, rotatedAngle));
                }
            }
        }


        /// <summary>
        /// Parallel lists, created on first use: entry i's velocity is fallingSpeed[i].
        /// </summary>
        List<GameObject> fallingProjectiles;
        List<Vector3> fallingSpeed;
        /// <summary>
        /// Moves each object by its velocity. An object is destroyed once it drops below y = -1.
        /// The loop runs backward because both lists are trimmed at the same index.
        /// </summary>
        public void ProcessingFallingProjectile(float dt) {
            if (fallingProjectiles == null) {
                return;
            }
            for (int i = fallingProjectiles.Count - 1; i >= 0; i--) {
                fallingProjectiles[i].transform.position += fallingSpeed[i] * dt;
                if (fallingProjectiles[i].transform.position.y < -1f) {
                    GameObject.Destroy(fallingProjectiles[i]);
                    fallingProjectiles.RemoveAt(i);
                    fallingSpeed.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// If the end frame is not after the start frame, the caster turns at once. Otherwise the
        /// turn is spread out: for example, 90 degrees over frames 0 to 15 is 0.5 s at 180
        /// degrees/s.
        /// </summary>
        public void AddRotateRequest(int startFrame, int endFrame, float angle) {
            if (startFrame >= endFrame) {
                if (selfMovement != null) {
                    selfMovement.SetRotateTo(Tools.RotateAroundY(selfTransform.forward, angle));
                }
            } else {
                rotateCountdown = (endFrame - startFrame) / fps;
                rotateSpeed = angle / rotateCountdown;
                rotatedAngle = 0;
                originalForward = selfTransform.forward;
            }

        }

        /// <summary>
        /// The slot is an index into eventCallback. A slot past the end is logged and ignored.
        /// </summary>
        public void AddCallbackEvent(int slot, Callback callback) {
            if (slot >= callbackFuncs.Length) {
                DLog.LogError("invalid slot number");
                return;
            }
            callbackFuncs[slot] = callback;
        }

        /// <summary>
        /// MultipleDirection fans projectiles out, the two Concentrate trajectories gather balls on
        /// a target, and every other trajectory goes through AddProjectileDefault.
        /// </summary>
        public void ClassifyProjectileType(ActionBlock data) {
            switch (data.trajectory) {
                case ProjectileTrajectory.MultipleDirection:
                    AddMultipleProjectiles(data);
                    break;
                case ProjectileTrajectory.ConcentrateInSelf:
                case ProjectileTrajectory.ConcentrateInTarget:
                    DLog.Log("bbbbbbbbbbbbbbbbbbbb");
                    AddConcentratingProjectiles(data);
                    break;
                default:
                    AddProjectileDefault(data);
                    break;
            }
        }











        /// <summary>
        /// Builds one projectile entity. Its radius is cookieValue from the skill data, or 0.8
        /// without data. It starts 0.2 ahead of the caster, facing the caster's direction (or the
        /// first facing) rotated by rotateAngle. The module chain chosen by trajectory then drives
        /// its motion.
        /// </summary>
        public void AddProjectileDefault(ActionBlock data) {

            var projectile = Core.Service.Get<Artemis.EntityWorld>().CreateEntity();

            var radius = (skillEffectData == null ? 0.8f : skillEffectData.cookieValue);

            Vector3 newForward;

            if (data.trajectory == ProjectileTrajectory.StraightWithFirstRotation) {
                DLog.Log("follow first rotate: " + firstPlaceForward);
                newForward = Tools.RotateAroundY(firstPlaceForward, data.rotateAngle);
            } else {
                newForward = Tools.RotateAroundY(selfTransform.forward, data.rotateAngle);
            }
            // Aims at an auto target if one is found, then rewrites the block's trajectory to
            // Boomerang. Because the block is stored by reference, later reads of this block see
            // Boomerang.
            if (data.trajectory == ProjectileTrajectory.BoomerangAndAutoTarget) {
                var enemy = GetAutoTarget(-1, newForward);
                if (enemy != null) {
                    newForward = (enemy.GetComponent<TransformComponent>().absolutePos - selfTransform.absolutePos).normalized;//計算回來的位置
                }
                data.trajectory = ProjectileTrajectory.Boomerang;
            }

            projectile.AddComponent(new MovementComponent(data.speed));
            projectile.AddComponent(new TransformComponent(selfTransform.absolutePos + newForward * 0.2f, newForward, new CircleCollider(radius) ));
            projectile.AddComponent(new ObjectMediatorComponent(data.effectPath, selfTransform.absolutePosWorldView, newForward, data.isTrail));

            // A sideways or forward offset moves the spawn point. FlyTowardJoint overwrites the
            // position again below.
            if (data.distanceOffset.x != 0 || data.distanceOffset.z != 0) {
                UpdateProjectileCilliderAndEffectPos(projectile, data.distanceOffset);
            }


            projectile.AddComponent(new ProjectileComponent());
            IProjectileModule returnModule = null;
            switch (data.trajectory) {
                case ProjectileTrajectory.Straight:
                case ProjectileTrajectory.StraightWithFirstRotation:
                    // Flies straight and, when disappearAfterCollision is set, checks for
                    // collision. The next step destroys the projectile only in that case.
                    returnModule = new PFSequenceModule(
                            new PFAllModule(
                                new PFStraightModule(data.speed),
                                new PFConditionModule(projectile,
                                    data.disappearAfterCollision,
                                    new PECollideModule(projectile.GetComponent<ProjectileComponent>())
                                    , new PFEmptyModule(true)
                                    )
                                ),
                            new PFConditionModule(projectile,
                                data.disappearAfterCollision,
                                new PFDestroyProjectileModule(this, projectile) 
                                , new PFEmptyModule(false)) //遇到障礙物會銷毀彈道
                            );
                    break;
                case ProjectileTrajectory.Boomerang:
                    // Flies straight while waiting data.offset, loops back, then homes on the
                    // caster at 1.3 times speed until within 0.25, and is then destroyed.
                    returnModule = new PFSequenceModule(
                        new PFAllModule(new PFStraightModule(data.speed), new PEWaitModule(data.offset)),
                        new PFPerfectFlyBack(selfTransform.forward, selfTransform.absolutePos, Tools.CalculateBoomerangRadius(data.acce), data.speed),
                        new PFAllModule(
                            new PFRotateTowardTarget(self, Tools.maxAngleAcceleration),
                            new PETargetInRange(self,0.25f),
                            new PFMoveToTarget(selfTransform, data.speed*1.3f, Vector3.zero))
                        , new PFDestroyProjectileModule(this, projectile)
                        );
                    break;
                case ProjectileTrajectory.FlyTowardJoint:
                    // Places the projectile at the caster plus a full 3D offset (y up, z forward,
                    // x along the perpendicular) and syncs the visual to it. It then steers to the
                    // joint until within 0.25 and sticks to it at 4 times speed.
                    var jointTrans = self.GetComponent<CachingComponent>().GetAllJoints()[data.index];

                    projectile.GetComponent<TransformComponent>().absolutePos = selfTransform.absolutePos + data.distanceOffset.y * Vector3.up + data.distanceOffset.z * selfTransform.forward +
                                                                                data.distanceOffset.x * Tools.Perpendicular(selfTransform.forward);


                    projectile.GetComponent<ObjectMediatorComponent>().SetMovingTo(projectile.GetComponent<TransformComponent>().absolutePosWorldView);

                    returnModule = new PFSequenceModule(
                        new PFAllModule(new PFStraightModule(data.speed), new PFRotateTowardTarget(jointTrans, Tools.CalculateBoomerangAngleSpeed(data.acce),4f,1000f,0f,selfTransform),
                            new PETargetInRange(jointTrans,0.25f,selfTransform)),
                        new PFStickToTarget(jointTrans,data.speed*4f,selfTransform)
                    );
                    break;
            }
            projectile.GetComponent<ProjectileComponent>().module = returnModule;
            
            AddProjectileEntityToList(projectile);
        }

        /// <summary>
        /// Shifts the position by z along the projectile's facing and by x along the negated
        /// perpendicular of that facing.
        /// </summary>
        public void UpdateProjectileCilliderAndEffectPos(Artemis.Entity projectile, Vector3 disZeroCenterToEffect) {
            var transform = projectile.GetComponent<TransformComponent>();
           
            var effectLeftDir = -Tools.Perpendicular(transform.forward);

            transform.absolutePos = transform.absolutePos + transform.forward * disZeroCenterToEffect.z + effectLeftDir * disZeroCenterToEffect.x;
        }

        /// <summary>
        /// Spawns numOfBalls entities around the caster or the auto target, and spawns nothing if
        /// the target is not valid. Each ball waits a random delay of delayBeforeConcentrate plus
        /// or minus delayUncertainty, then moves to the target's center raised by half its height.
        /// It is destroyed within 0.15 of that point.
        /// </summary>
        public void AddConcentratingProjectiles(ActionBlock data) {

            Artemis.Entity target = null;

            if (data.trajectory == ProjectileTrajectory.ConcentrateInSelf) {
                target = self;
            } else if (data.trajectory == ProjectileTrajectory.ConcentrateInTarget) {
                target = GetAutoTarget();
            }
            if (!Tools.IsValidEntity(target)) {
                return;
            }


            for (int i = 0; i < data.concentrateInfo.numOfBalls; i++) {

                var ball = Core.Service.Get<Artemis.EntityWorld>().CreateEntity();
                var delay = data.concentrateInfo.delayBeforeConcentrate + UnityEngine.Random.Range(-data.concentrateInfo.delayUncertainty, data.concentrateInfo.delayUncertainty);
                Vector3 upToField = Vector3.up * target.GetComponent<CachingComponent>().GetHeight()/2f;

                Vector3 targetCenter = target.GetComponent<TransformComponent>().absolutePos; 

                // A random point in the unit sphere is mapped into the min-to-max range around the
                // target. If it would sit below height 0.3, its y is mirrored upward. The
                // half-height lift is added after this test.
                Vector3 offsetPosition = UnityEngine.Random.insideUnitSphere;
                offsetPosition = Tools.Mapping(offsetPosition, data.concentrateInfo.minRangeFromTarget, data.concentrateInfo.maxRangeFromTarget);
                if (offsetPosition.y + targetCenter.y < 0.3f) {
                    offsetPosition.y = -offsetPosition.y;
                }

                
                ball.AddComponent(new TransformComponent(targetCenter + upToField + offsetPosition, Vector3.right));



                ball.AddComponent(new ObjectMediatorComponent(data.effectPath, ball.GetComponent<TransformComponent>().absolutePosWorldView, Vector3.right, false));

                ball.AddComponent(new ProjectileComponent());
                var projectileComp = ball.GetComponent<ProjectileComponent>();
                projectileComp.projectileTarget = target;

                var module = new PFSequenceModule(
                    new PFAllModule(
                        new PEWaitModule(delay),
                        new PFStickToTarget(projectileComp,data.speed * 2f)
                        ),
                    new PFAllModule(
                        new PFMoveToTarget(target.GetComponent<TransformComponent>(), data.speed, upToField),
                        new PETargetInRange(target,0.15f)
                        ),
                    new PFDestroyProjectileModule(this, ball)
                    );
                projectileComp.module = module;
                

                AddProjectileEntityToList(ball);
            }
        }




        /// <summary>
        /// Fires (int)offset projectiles spread evenly around the facing. For example, 3
        /// projectiles at 15 degrees use totalAngle 15 and the angles -15, 0 and 15. A count of 0
        /// or less spawns none.
        /// </summary>
        public void AddMultipleProjectiles(ActionBlock data) {


            int numOfProjectile = (int)data.offset;

            float totalAngle = (numOfProjectile - 1) * data.rotateAngle / 2f;

            var radius = (skillEffectData == null ? 0.8f : skillEffectData.cookieValue);

            DLog.Log("num of projectiles:" + numOfProjectile + " " + data.speed);
            for (int i = 0; i < numOfProjectile; i++) {

                var projectile = Core.Service.Get<Artemis.EntityWorld>().CreateEntity();
                var newForward = Tools.RotateAroundY(selfTransform.forward, i * data.rotateAngle - totalAngle);
                projectile.AddComponent(new TransformComponent(selfTransform.absolutePos + newForward * 0.2f, newForward, new CircleCollider(radius)));
                projectile.AddComponent(new ObjectMediatorComponent(data.effectPath, selfTransform.absolutePosWorldView, newForward, data.isTrail));
                if (data.distanceOffset.x != 0 || data.distanceOffset.z != 0) {
                    UpdateProjectileCilliderAndEffectPos(projectile, data.distanceOffset);
                }

                projectile.AddComponent(new MovementComponent(data.speed, ProjectileTrajectory.Straight, 1000f));


                var module3 = new PFAllModule(new PFStraightModule(data.speed));

                var module4 = new PFSequenceModule(
                        module3
                    );

                projectile.AddComponent(new ProjectileComponent(module4));
                // Only colliding projectiles get a collision check, placed ahead of the straight
                // flight, plus a destroy step afterward. Others simply fly straight.
                if (data.disappearAfterCollision) {
                    module3.AddFirst(new PECollideModule(projectile.GetComponent<ProjectileComponent>()));
                    module4.Add(new PFDestroyProjectileModule(this, projectile));
                }

                AddProjectileEntityToList(projectile);
            }
        }
        /// <summary>
        /// Ensures UserAccess is removed only once, whether the release comes from
        /// independentMoment or from exit.
        /// </summary>
        bool releaseMovingAccessLevel;
        /// <summary>
        /// Spawns the object fallingHeight above a point dis ahead of the caster. Its downward
        /// speed covers that height over the frame span: start 10 and landing 25 give 0.5 s and -14
        /// units/s, so with the default height it reaches y 0 at the landing frame.
        /// </summary>
        public virtual void AddFallingProjectile(string projectile, float dis ,float startFallingMoment , float landingMoment) {

            var projec = ObjectPool.SpawnEffect(projectile, selfTransform.absolutePosWorldView + Vector3.up * fallingHeight + selfTransform.forward * dis, Quaternion.identity);
            if (fallingProjectiles == null) {
                fallingProjectiles = new List<GameObject>();
                fallingSpeed = new List<Vector3>();
            }
            fallingProjectiles.Add(projec);
            fallingSpeed.Add(new Vector3(0, -fallingHeight/((landingMoment - startFallingMoment)/fps), 0));
        }


        /// <summary>
        /// The module chain updates a copy of the position and the facing by reference. The visual
        /// is moved by the resulting delta and turned to the new facing, then the copy is written
        /// back. Entities without a ProjectileComponent are ignored.
        /// </summary>
        public override void OnProjectileUpdate(Artemis.Entity projectile, float deltaTime) {

            if (projectile.HasComponent<ProjectileComponent>()) {

                var transformComp = projectile.GetComponent<TransformComponent>();
                var mediator = projectile.GetComponent<ObjectMediatorComponent>();
                var movingComp = projectile.GetComponent<MovementComponent>();
                var projectileComp = projectile.GetComponent<ProjectileComponent>();

                //判斷是停止還是旋轉還是移動
                Vector3 tmp = transformComp.absolutePos;

                projectileComp.module.Process(
                    deltaTime, 
                    ref transformComp.forward, 
                    ref tmp);
                if (mediator != null) {
                    mediator.SetMovingBy(tmp - transformComp.absolutePos);
                    mediator.SetRotation(transformComp.forward);
                }
                transformComp.absolutePos = tmp;

                return;
            }
        }

        /// <summary>
        /// Damage is applied first. The collision flag and the hit entity are then stored on the
        /// component for the module chain to read.
        /// </summary>
        public override void OnCollision(Artemis.Entity projectile, Artemis.Entity target, float deltaTime) {
            DefaultActionOnTarget(target);
            if (projectile.HasComponent<ProjectileComponent>()) {
                var projectileComp = projectile.GetComponent<ProjectileComponent>();
                projectileComp.isCollided = true;
                projectileComp.entityCollided = target;
            }
        }



        /// <summary>
        /// Plays the be-hit effects and deals damage. When a knockback distance is set, the damage
        /// info carries that distance with 0.5.
        /// </summary>
        protected void DefaultActionOnTarget(Artemis.Entity target) {
            PlayBeHitEffect(target);
            DealPercentDamage(target, defaultKnockbackOnDamageDistance > 0 ? new DamageInfo(target, this, defaultKnockbackOnDamageDistance, 0.5f, self) : new DamageInfo(target, this));
        }

        /// <summary>
        /// Allows at most one passive roll per target for the whole routine, so a second hit on the
        /// same enemy returns false without calling the base check.
        /// </summary>
        public override bool PassiveSkillChanceCheck(DamageInfo damageInfo) {
            var entityID = damageInfo.target.Id;
            if (passiveCheckAlready.Contains(entityID)) {
                return false;
            }
            passiveCheckAlready.Add(entityID);
            return base.PassiveSkillChanceCheck(damageInfo);
        }

        public void ReleaseMovingAccessLevel() {
            if (!releaseMovingAccessLevel) {
                releaseMovingAccessLevel = true;
                if (selfMovement != null) {
                    selfMovement.RemoveAccessLevel(AccessLevel.UserAccess);
                }
            }

        }

        /// <summary>
        /// Recycles timed effects that are still counting (zeroing their countdowns) and every
        /// untimed effect. It then returns movement access before the base cleanup.
        /// </summary>
        public override void CleanupOnExit() {
            for (int i = 0; i < cleanManuallyAfterSkillEnd.Count; i++) {
                if (cleanManuallyAfterSkillEnd[i].countdown > 0) {
                    cleanManuallyAfterSkillEnd[i].countdown = 0f;
                    if (cleanManuallyAfterSkillEnd[i].go != null) {
                        ObjectPool.Recycle(cleanManuallyAfterSkillEnd[i].go);
                    }
                }
            }
            for (int i = 0; i < gameObjectList.Count; i++) {
                if (gameObjectList[i] != null) {
                    ObjectPool.Recycle(gameObjectList[i]);
                }
            }
            ReleaseMovingAccessLevel();
            base.CleanupOnExit();

        }

        /// <summary>
        /// Spawns every registered be-hit effect at the target's world-view position. If no
        /// BehitEffect block has fired yet, nothing spawns.
        /// </summary>
        protected void PlayBeHitEffect(Artemis.Entity target) {
            for (int i = 0; i < behitEffects.Count; i++) {
                ObjectPool.SpawnEffect(behitEffects[i], target.GetComponent<TransformComponent>().absolutePosWorldView);
            }
        }
    }

}
