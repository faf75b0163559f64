/*
 * Plays an authored skill preview on a character. CastSkill starts the clip, turns each action
 * block's start frame into a countdown and sets a total duration; every Update then moves
 * projectiles, rotation and push motion, fires due blocks, and runs input, the preview extension
 * and delayed recycling, in that order. A fired block spawns an effect, starts a push or turn,
 * launches projectiles or plays a sound. When the duration runs out, or CleanSkill is called, the
 * pose saved at cast time is restored and projectiles are recycled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using rot.utils;
using rot.main.pmodule;
using rot.main.thenewskill;
using rot.main.entities;
namespace rot.effectEditor
{
	public class SkillEffectData3 : SoundEffectExtension
	{
		public bool isTheNewPassiveSkill = false;
		public List<ActionBlock> actionBlocks = new List<ActionBlock>();
		public List<TheNewPassiveSkillData> theNewPassiveSkillData = new List<TheNewPassiveSkillData>();
		/// <summary>
		/// Frames per second for every frame-to-seconds conversion here; e.g. startFrame 45 at 30
		/// fps fires 1.5 s after the cast.
		/// </summary>
		public float fps = 30.0f;
		public float skillPower = -1.0f;
		protected Animation anim;
		/// <summary>
		/// Gates block processing and preview extension updates, and makes CastSkill ignore calls
		/// while a cast is running.
		/// </summary>
		protected bool isPerformingSkill = false;
		/// <summary>
		/// Seconds left in the current cast, counted down only while a cast is running.
		/// </summary>
		protected float skillDuration;
		/// <summary>
		/// Pose captured in CastSkill and restored when the cast ends or is cleaned.
		/// </summary>
		private Vector3 startPos;
		private Vector3 startRotation;
		/// <summary>
		/// Push state written by AddPushRequest and consumed by ProcessingMoving.
		/// </summary>
		private float velocity;
		private float acce;
		private Vector3 pushDir;
		/// <summary>
		/// Turn state written by AddRotateRequest and consumed by ProcessingRotation.
		/// </summary>
		private float rotateCountdown;
		private float rotateSpeed;
		public string skillScript;
		public float skillCooldown = -1.0f;
		public float fallingHeight = 7.0f;
		public float knockbackDistance = 4.0f;
		public float independentMoment = 0.0f;
		public bool independentInFrame = false;
		public List<int> frameEventCallback;
		public float animTransitionMoment = 0.0f;
		public bool isOverrideAnimTransitionMoment = false;
		public float overrideAnimTransitionMomentValue = 0.0f;
		public bool overrideAnimTransitionInFrame = false;
		public bool isAllowedToMove = false;
		/// <summary>
		/// Each entry pairs a pooled GameObject with the module that moves it; the list is created
		/// in Start.
		/// </summary>
		protected List<ProjectileDemoInfo> projectiles;
		public float skillDurationSetting = 0.0f;
		public bool knockbackOnDamage = false;
		public string cookieNote;
		public float cookieValue = 1.0f;
		public float activeSkillPower = 0;
		private float projectileSpeedLimit = 19.0f;
		private float projectileAcce = 9.0f;
		/// <summary>
		/// An entry with countdown &gt;= 0 is pending; once it drops below 0 its object has been
		/// recycled and the entry stays until CleanSkill clears the list.
		/// </summary>
		public List<CleanManuallyInfo> destroyEffectDelay = new List<CleanManuallyInfo>();
		private float angleStarter = 3.14f;
		public float skillRange = -1.0f;
		public PassiveSkillData passiveSkillData;
		public bool hasPassiveSkillData = false;
		public string previewExtensionScript;
		/// <summary>
		/// Built once from previewExtensionScript on the first cast that names one, then reused and
		/// re-initialised on each cast.
		/// </summary>
		private PreviewExtension previewExtension;
		private SkinnedMeshRenderer skinnedMeshRenderer;
		public List<SkillParameterCache> skillParameterCache = new List<SkillParameterCache>();
		private string skillVoice1Path;
		private string skillVoice2Path;
		private bool initSkillVoice = false;
		private List<float> eventCallbackInSecond;
		void Start()
		{
			isPerformingSkill = false;
			anim = GetComponent<Animation>();
			projectiles = new List<ProjectileDemoInfo>();
		}
		void Update()
		{
			// Projectiles move before due blocks run, so a projectile spawned this frame first
			// moves on the next one.
			ProcessingProjectiles(Time.deltaTime);
			ProcessingRotation();
			ProcessingMoving();
			ProcessingSkill();
			ProcessingInput();
			ProcessingPreviewExtension(Time.deltaTime);
			ProcessingGameObjectDestroyDelay(Time.deltaTime);
			// Projectiles still present while no cast is running are recycled here as well.
			if (!isPerformingSkill && projectiles.Count > 0)
			{
				for (int i = 0; i < projectiles.Count; ++i)
				{
					ObjectPool.Recycle(projectiles[i].go);
				}
				projectiles.Clear();
			}
		}

		public void ProcessingProjectiles(float dt)
		{
			if (projectiles != null)
			{
				//无法使用 foreach 遍历
				for (int i = projectiles.Count - 1; i >= 0; --i)
				{
					if (projectiles[i].module != null && projectiles[i].go != null)
					{
						GameObject go = projectiles[i].go;
						Vector3 dir = go.transform.forward;
						Vector3 pos = go.transform.position;
						// The module gets the current forward and position by reference and
						// returns the new pose; entries are never removed here, only when a cast
						// ends, a cleanup runs or Update finds no cast running.
						projectiles[i].module.Process(dt, ref dir, ref pos);
						// Tested again after Process so the pose is written back only while the
						// object still exists.
						if (go != null)
						{
							go.transform.forward = dir;
							go.transform.position = pos;
						}
					}
				}
			}
		}
		public void ProcessingRotation()
		{
			if (rotateCountdown > 0.0f)
			{
				rotateCountdown -= Time.deltaTime;
				// Turns about Y by rotateSpeed degrees per second until the countdown runs out.
				transform.eulerAngles += new Vector3(0, rotateSpeed* Time.deltaTime, 0);
			}
		}
		public void ProcessingMoving()
		{
			// Speed changes by acce each second, so motion stops once velocity falls to zero or
			// below; nothing moves unless the cast allowed movement.
			if (velocity > 0.0f && isAllowedToMove)
			{
				transform.position += pushDir * velocity * Time.deltaTime;
				velocity += acce * Time.deltaTime;
			}
		}
		public void ProcessingGameObjectDestroyDelay(float dt)
		{
			for (int i = 0; i < destroyEffectDelay.Count; ++i)
			{
				// The object is recycled exactly once, on the frame the countdown crosses below
				// zero.
				if (destroyEffectDelay[i].countdown >= 0.0f)
				{
					destroyEffectDelay[i].countdown -= dt;
					if (destroyEffectDelay[i].countdown < 0.0f)
					{
						ObjectPool.Recycle(destroyEffectDelay[i].go);
					}
				}
			}
		}
		public SkinnedMeshRenderer GetSkinnedMeshRenderer()
		{
			if (skinnedMeshRenderer == null)
			{
				skinnedMeshRenderer = Tools.FindSkinnedMeshInAllChild(transform);
			}
			return skinnedMeshRenderer;
		}
		public void ProcessingSkill()
		{
			if (isPerformingSkill)
			{
				for (int i = 0; i < actionBlocks.Count; ++i)
				{
					// Only blocks still waiting this cast have countdown > 0; after firing it is
					// <= 0, so each block fires once per cast.
					if (actionBlocks[i].countdown > 0.0f)
					{
						actionBlocks[i].countdown -= Time.deltaTime;
						if (actionBlocks[i].countdown <= 0.0f)
						{
							switch (actionBlocks[i].type)
							{
								case ActionType.Effect:
									// Spawned offset metres ahead of the character along its
									// forward, with the character's rotation.
									GameObject go = ObjectPool.SpawnEffect(actionBlocks[i].effectPath, transform.position + transform.forward * actionBlocks[i].offset, transform.rotation);
									switch (actionBlocks[i].followedObject)
									{
										case FollowedObject.Character:
											{
												go.transform.parent = transform;
												break;
											}
										case FollowedObject.Joint:
											{
												// A negative index leaves the effect unparented at
												// its spawn pose.
												if (actionBlocks[i].index >= 0)
												{
													go.transform.parent = GetSkinnedMeshRenderer().bones[actionBlocks[i].index];
													go.transform.position = go.transform.parent.position;
													go.transform.rotation = go.transform.parent.rotation;
												}
												break;
											}
									}
									// Schedules the recycle after (endFrame - startFrame) / fps
									// seconds; e.g. frames 10 to 40 at 30 fps gives 1 s.
									if (actionBlocks[i].endFrame > 0)
									{
										destroyEffectDelay.Add(new CleanManuallyInfo(go, ((float)(actionBlocks[i].endFrame - actionBlocks[i].startFrame))/fps));
									}
									break;
								case ActionType.Move:
									// The push covers moveDistance over the block's frame span, in
									// the direction given by the sign of moveDistance.
									AddPushRequest(actionBlocks[i].moveDistance, ((float)(actionBlocks[i].endFrame - actionBlocks[i].startFrame)) / fps);
									break;
								case ActionType.Rotate:
									AddRotateRequest(actionBlocks[i].startFrame, actionBlocks[i].endFrame, actionBlocks[i].rotateAngle);
									break;
								case ActionType.Projectile:
									if (actionBlocks[i].trajectory == ProjectileTrajectory.MultipleDirection)
									{
										AddMultipleProjectiles(actionBlocks[i]);
									}
									else
									{
										AddProjectile(actionBlocks[i]);
									}
									break;
								case ActionType.ThrowSkillHint:
									// Placed 1 unit up, and 3 units ahead when movement is
									// allowed, with no rotation.
									ObjectPool.SpawnEffect(actionBlocks[i].effectPath, transform.position+Vector3.up + (isAllowedToMove ? transform.forward*3: Vector3.zero), Quaternion.identity);
									break;
								case ActionType.FallingProjectile:
									AddFallingProjectile(actionBlocks[i].effectPath, actionBlocks[i].offset, actionBlocks[i].startFrame, actionBlocks[i].endFrame);
									break;
								case ActionType.AudioClip:
									// Paths containing "vfx" go to the UI_FX group; all others,
									// including null or empty, go to ENVRIONMENT.
									SoundGroup group = !string.IsNullOrEmpty(actionBlocks[i].audioClipPath) && actionBlocks[i].audioClipPath.Contains("vfx") ? SoundGroup.UI_FX : SoundGroup.ENVRIONMENT;
									
									SoundManager.Get().PlayGameSfx(group, actionBlocks[i].audioClipPath);
									break;
							}
						}
					}
				}
				skillDuration -= Time.deltaTime;
				// Ending the cast restores the saved pose and drops live projectiles, whatever
				// they are doing.
				if (skillDuration <= 0.0f)
				{
	
					isPerformingSkill = false;
					transform.position = startPos;
					transform.eulerAngles = startRotation;
					for (int i = 0; i < projectiles.Count; ++i)
					{
						ObjectPool.Recycle(projectiles[i].go);
					}
					projectiles.Clear();
				}
			}
		}
		public virtual void ProcessingInput()
		{
			
		}
		/// <summary>
		/// Stops at once: the extension's OnExit runs only if a cast was running; the pose goes
		/// back to the last cast's start, which is the zero vector before any cast; projectiles and
		/// still-pending delayed effects are recycled and both lists emptied.
		/// </summary>
		public void CleanSkill()
		{
			if (previewExtension != null)
			{	
				if(isPerformingSkill) {
					previewExtension.OnExit();
				}
			}
			isPerformingSkill = false;
			transform.position = startPos;
			transform.eulerAngles = startRotation;
			for (int i = 0; i < projectiles.Count; ++i)
			{
				ObjectPool.Recycle(projectiles[i].go);
			}
			for (int i = 0; i < destroyEffectDelay.Count; ++i)
			{
				if (destroyEffectDelay[i].go != null && destroyEffectDelay[i].countdown >= 0.0f)
				{
					ObjectPool.Recycle(destroyEffectDelay[i].go);    
				}
			}
			projectiles.Clear();
			destroyEffectDelay.Clear();
		}
		public void ProcessingPreviewExtension(float dt)
		{
			if (previewExtension != null)
			{
				if (isPerformingSkill) {
					previewExtension.OnUpdate(dt);
				}
			}
		}
		public void CastSkill(bool isAllowedToMove = true, string skillName=null)
		{
			
			// A call during a running cast is ignored entirely.
			if (isPerformingSkill == false)
			{
				if (skillName == null)
				{
					skillName = "CastSkill";
				}
				this.isAllowedToMove = isAllowedToMove;
				// The duration starts at the clip length, then is raised by the blocks and the
				// extension.
				skillDuration = anim[skillName].length;
				float maximumMoment = 0;
				for (int i = 0; i < actionBlocks.Count; ++i)
				{
					maximumMoment = Mathf.Max(maximumMoment, actionBlocks[i].startFrame);
					// Effect end frames are left out because their lifetime is handled by
					// destroyEffectDelay, which keeps ticking after the cast ends.
					if (actionBlocks[i].type != ActionType.Effect) {
						maximumMoment = Mathf.Max(maximumMoment, actionBlocks[i].endFrame);
					}
					if (actionBlocks[i].type == ActionType.Projectile)
					{
						skillDuration = Mathf.Max(skillDuration, 2.5f);
					}
				}
				// E.g. a 2 s clip with a latest frame of 90 at 30 fps gives max(2, 3) + 1 = 4 s;
				// any projectile block makes the clip term at least 2.5 s.
				skillDuration = Mathf.Max(skillDuration, maximumMoment / fps) + 1;
				for (int i = 0; i < actionBlocks.Count; ++i)
				{
					
					if (actionBlocks[i].startFrame == 0)
					{
						// A start frame of 0 gets float.Epsilon instead of 0 so it passes the
						// countdown > 0 test and fires on the next Update.
						actionBlocks[i].countdown =  float.Epsilon;
					}
					else 
					{
						actionBlocks[i].countdown = ((float)actionBlocks[i].startFrame) / fps;
					}
				}
				if (!string.IsNullOrEmpty(previewExtensionScript))
				{
					if (previewExtension == null)
					{
						// previewExtensionScript must be a type name that Type.GetType can resolve
						// and that derives from PreviewExtension.
						previewExtension = (PreviewExtension)Activator.CreateInstance(Type.GetType(previewExtensionScript));
					}
					previewExtension.Init(this);
					skillDuration = Mathf.Max(skillDuration, previewExtension.minimumDurationInSecond);

				}
				startPos = transform.position;
				startRotation = transform.eulerAngles;
				isPerformingSkill = true;
				// The skill clip plays, then Idle is queued with a 0.1 s cross-fade once it
				// finishes.
				anim.Play(skillName);
				anim.CrossFadeQueued("Idle", 0.1f);
				// The voice paths are read from AttackComboEffectData once, on the first cast, and
				// kept for later casts.
				if (!initSkillVoice)
				{
					initSkillVoice = true;
					var attackComboEffectData_ = gameObject.GetComponent<AttackComboEffectData>();
					if(attackComboEffectData_ != null){
						skillVoice1Path = attackComboEffectData_.skillVoice_1_Path;
						skillVoice2Path = attackComboEffectData_.skillVoice_2_Path;	
					}
				}
				if (!string.IsNullOrEmpty(skillVoice1Path))
				{
					var random = Tools.Random.RangeFloat();
					// Random values below 0.5 play the first voice, all others the second.
					if(random < 0.5f){
						SoundManager.Get().PlayGameSfx(SoundGroup.CHARACTER_VOICES, skillVoice1Path);
					}else{
						SoundManager.Get().PlayGameSfx(SoundGroup.CHARACTER_VOICES, skillVoice2Path);
					}
					
				}
			}
		}

		public void AddMultipleProjectiles(ActionBlock data)
		{
			// For this trajectory offset is the projectile count and rotateAngle the spacing,
			// spread evenly about forward; e.g. 3 and 20 give startAngle 20 and turns of -20, 0
			// and +20.
			int num = (int)data.offset ;
			float startAngle = (num-1) * data.rotateAngle / 2.0f;
			for (int i = 0; i < num; ++i)
			{
				Vector3 dir = Tools.RotateAroundY(transform.forward, i * data.rotateAngle - startAngle);
				GameObject go = ObjectPool.SpawnEffect(data.effectPath);
				go.transform.position = transform.position;
				go.transform.forward = dir;
				int j = projectiles.Count;
				projectiles.Add(new ProjectileDemoInfo());
				projectiles[j].module = new PFStraightModule(data.speed, 0, 1e9f, -1e9f);
				projectiles[j].go = go;
			}
		}

		public void AddProjectile(ActionBlock data)
		{
			// Launched from the character's position, turned rotateAngle about Y from its forward.
			Vector3 dir = Tools.RotateAroundY(transform.forward, data.rotateAngle);
			GameObject go = ObjectPool.SpawnEffect(data.effectPath);
			go.transform.position = transform.position;
			go.transform.forward = dir;
			
			IProjectileModule module = null;
			switch (data.trajectory)
			{
				case ProjectileTrajectory.Straight:
				case ProjectileTrajectory.StraightWithFirstRotation:
					module = new PFStraightModule(data.speed, 0, 1e9f, -1e9f);
					AddProjectile(go, module);
					break;
				case ProjectileTrajectory.FlyTowardJoint:
					Transform target = GetSkinnedMeshRenderer().bones[data.index];
					// The start point is distanceOffset in the character's local axes: x to the
					// right, y up, z forward.
					go.transform.position = transform.position + data.distanceOffset.y * Vector3.up + data.distanceOffset.z * transform.forward + data.distanceOffset.x * transform.right;
					// A sequence: first straight flight, steering toward the bone and a 0.15 range
					// check run together, then the projectile sticks to the bone at four times the
					// speed.
					module = new PFSequenceModule
					(
						new IProjectileModule[]
						{
							new PFAllModule
							(
								new IProjectileModule[]
								{
									new PFStraightModule(data.speed, 0, 1e9f, -1e9f),
									new PFRotateTowardTarget(target, Tools.CalculateBoomerangAngleSpeed(data.acce), 4, 1e9f, -1e9f),
									new PETargetInRange(target, 0.15f)
								}
							),
							new PFStickToTarget(target, data.speed * 4, null)
						}
					);
					AddProjectile(go, module);
					break;
				case ProjectileTrajectory.Boomerang:
				case ProjectileTrajectory.BoomerangAndAutoTarget:
					// A sequence: straight flight alongside a wait of offset, then a fly-back arc
					// whose radius comes from acce, then homing on the character until within 1.2,
					// then the projectile is destroyed.
					module = new PFSequenceModule
						(
							new IProjectileModule[]
							{
								new PFAllModule
								(
									new IProjectileModule[]
									{
										new PFStraightModule(data.speed, 0, 1e9f, -1e9f),
										new PEWaitModule(data.offset)
									}
								),
								new PFPerfectFlyBack(transform.forward, transform.position, Tools.CalculateBoomerangRadius(data.acce), data.speed),
								new PFAllModule
								(
									new IProjectileModule[]
									{
										new PFRotateTowardTarget(gameObject.transform, Tools.maxAngleAcceleration, 0, 1e9f, -1e9f),
										new PETargetInRange(gameObject.transform, 1.2f),
										new PFStraightModule(data.speed, 2f, 12, -1e9f)
									}
								),
								new PFDestroyProjectileModule(go)
						}
					);
					AddProjectile(go, module);
					break;
				case ProjectileTrajectory.ConcentrateInSelf:
				case ProjectileTrajectory.ConcentrateInTarget:
					Debug.Log("aaaaaaaaaaaaaaaaaaaa "+data.effectPath);
					// Balls gather around the character's half-height point, from the skinned mesh
					// bounds.
					Vector3 offsetY = Vector3.up * GetSkinnedMeshRenderer().bounds.size.y / 2;
					Vector3 newSelfPos = transform.position + offsetY;
					for (int i = 0; i < data.concentrateInfo.numOfBalls; ++i)
					{
						Vector3 offset = UnityEngine.Random.insideUnitSphere;
						Debug.Log(offset);
						offset = Tools.Mapping(offset, data.concentrateInfo.minRangeFromTarget, data.concentrateInfo.maxRangeFromTarget);
						// A ball that would sit below 0.3 has its offset mirrored vertically.
						if (offset.y + newSelfPos.y < 0.3f)
						{
							offset.y = -offset.y;
						}
						if (data.trajectory == ProjectileTrajectory.ConcentrateInTarget)
						{
							// The target variant shifts the whole cluster and its gathering point
							// 6 units ahead.
							offset += transform.forward * 6;
						}
						// Each ball waits delayBeforeConcentrate plus a random amount within
						// ±delayUncertainty.
						float delay = data.concentrateInfo.delayBeforeConcentrate + UnityEngine.Random.Range(-data.concentrateInfo.delayUncertainty, data.concentrateInfo.delayUncertainty);
						// The first ball reuses the projectile spawned at the top of the method;
						// setting go to null below makes every later ball spawn its own.
						if (go == null)
						{
							go = ObjectPool.SpawnEffect(data.effectPath);
						}
						go.transform.position = newSelfPos + offset;
						module = new PFSequenceModule
						(
							new IProjectileModule[]
							{
								new PFAllModule
								(
									new IProjectileModule[]
									{
										new PEWaitModule(delay),
										new PFStickToTarget(transform, data.speed*2, null)
									}
								),
								new PFAllModule
								(
									new IProjectileModule[]
									{
										new PFMoveToTarget(transform, data.speed, offsetY + (data.trajectory == ProjectileTrajectory.ConcentrateInTarget ? transform.forward * 6 : Vector3.zero)),
										new PETargetInRange(transform, 0.15f, null, data.trajectory == ProjectileTrajectory.ConcentrateInTarget ? transform.forward * 6 : Vector3.zero)
									}
								),
								
								new PFDestroyProjectileModule(go)
							}
						);
						AddProjectile(go, module);
						go = null;
					}
					break;
			}

		}

		/// <summary>
		/// Registers a projectile so ProcessingProjectiles drives it and cast end or cleanup
		/// recycles it.
		/// </summary>
		public void AddProjectile(GameObject go, IProjectileModule module)
		{
			int i = projectiles.Count;
			projectiles.Add(new ProjectileDemoInfo());
			projectiles[i].module = module;
			projectiles[i].go = go;
		}

		public void AddFallingProjectile(string projectile, float dis, float startFallingMoment, float landingMoment)
		{
      

		}

		public void AddPushRequest(float pushDis, float pushDur)
		{
        
			// The sign of pushDis picks forward or backward; the distance is then made positive.
			if (pushDis > 0)
			{
				pushDir = transform.forward;
			}
			else
			{
				pushDis = -pushDis;
				pushDir = -transform.forward;
			}
			if (pushDur == 0)
			{
				velocity = 0.0f;
				acce = 0.0f;
			}
			else
			{
				// Constant deceleration to zero over pushDur covers exactly pushDis; e.g. 4 over
				// 0.5 s starts at 16 with acce -32, giving 16*0.5 - 32*0.25/2 = 4.
				velocity = 2.0f * pushDis / pushDur;
				acce = -velocity / pushDur;
			}
		}

		public void AddRotateRequest(int startFrame, int endFrame,float angle)
		{
			// A zero or reversed frame span applies the whole turn at once.
			if (startFrame >= endFrame)
			{
				
				transform.eulerAngles += new Vector3(0, angle, 0);
			}
			else
			{
				// E.g. 90 degrees over frames 0 to 15 at 30 fps gives 0.5 s at 180 degrees per
				// second.
				rotateCountdown = ((float)endFrame - (float)startFrame) / fps;
				rotateSpeed = angle / rotateCountdown;
			}
		}

		public List<float> GetEventCallbackInSecond()
		{
			// Built on the first call and cached, so later changes to frameEventCallback or fps
			// are not reflected; e.g. frame 15 at 30 fps becomes 0.5.
			if (eventCallbackInSecond == null)
			{
				eventCallbackInSecond = new List<float>();
				if (frameEventCallback != null)
				{
					for (int i = 0; i < frameEventCallback.Count; ++i)
					{
						eventCallbackInSecond.Add(frameEventCallback[i] / fps);	
					}
				}
			}
			return eventCallbackInSecond;
		}
	}
}
