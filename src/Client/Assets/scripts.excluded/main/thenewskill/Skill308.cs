/*
 * Runs a vanish-and-reappear strike: the caster becomes immune and leaves its crowd agent, fades
 * out through a temporary material, reappears behind the interesting target with the lowest max
 * health, then hits a circle in front of itself twice, the second time with knockback. Callback
 * events 0 to 3 drive these steps in order, and OnUpdate animates the shader between them.
 * timeoffs is shared by both fade phases: it counts up while vanishing and back down while
 * spawning. The setBackStuff and setBackMaterial flags let SetBack and SetBackMaterial be called
 * from several places while each restore takes effect only once per pending change.
 */
using UnityEngine;
using Artemis;
using Artemis.Utils;
using RVO;
using nFury.Utils.Core;
using rot.utils;
using rot.effectEditor;
using rot.main.components;
using rot.main.datamanager;
using rot.main.systems;
using rot.main.skill;

namespace rot.main.thenewskill
{
	public class Skill308 : TheNewActiveSkillRoutine {
		/// <summary>
		/// Serves as both the forward offset of the damage circle's centre and its radius, so the
		/// circle's edge touches the caster. With 1.5 the centre is 1.5 ahead and the circle
		/// reaches from the caster to 3 units ahead.
		/// </summary>
		public float damageRange = 1.5f;

		/// <summary>
		/// setBackStuff starts false, so the first SetBack restores immunity and the agent.
		/// setBackMaterial starts true, so SetBackMaterial does nothing until CallbackVanish has
		/// swapped the material.
		/// </summary>
		bool setBackStuff = false;
		bool setBackMaterial = true;

		// For notify
		string oldGroup;

		public Skill308 (Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			// Immunity and agent distraction begin at construction, and only SetBack undoes them.
			self.GetComponent<HealthComponent>().Immunity = true;
			self.GetComponent<AgentComponent>().TemporaryDistractAgent();

			AddCallbackEvent(0, CallbackVanish);
			AddCallbackEvent(1, CallbackSpawn);
			AddCallbackEvent(2, Dealdam);
			AddCallbackEvent(3, DealdamKnockback);
		}		

		[Skill ("vanishing duration")]
		public float vanishingDuration {get; set;}

		public void CallbackVanish() {
			// During a wave change the skill stops and restores instead of vanishing.
			// SetBackMaterial is a no-op here because no material has been swapped yet.
			if (Service.Get<GameStaticData> ().gameCurState == GameSceneState.ChangeWave) {
				IsActive = false;
				SetBack ();
				SetBackMaterial ();
				return;
			}

			// A new material instance is made on each cast, and SetBackMaterial later removes it
			// from the cache.
			matVanish = new Material(Resources.Load("Materials/Ingame/Character/Mat_boss_fx") as Material);

			cache = self.GetComponent<CachingComponent>();
			cache.SetTemporaryMaterial(matVanish);
			cache.GetMaterial().SetFloat("_Duration", vanishingDuration);
			cache.GetMaterial().SetTexture("_MainTex", cache.GetOriginalMaterial().GetTexture("_basetexture"));
			// Resetting timeoffs to 0 makes OnUpdate ramp _TimeOffs from 0 up to
			// vanishingDuration.
			timeoffs = 0;

			// Notify to everyone!
			oldGroup = self.Group;
			// oldGroup was saved first so that SetBackMaterial can put it back. Groups other than
			// "a" and "e" keep their value.
			if (self.Group == "a") {
				self.Group = "x";
			} else if (self.Group == "e") {
				self.Group = "y";
			}

			setBackMaterial = false;
			vanishingState = true;
		}

		public void CallbackSpawn() {
			if (Service.Get<GameStaticData> ().gameCurState == GameSceneState.ChangeWave) {
				IsActive = false;
				SetBack ();
				SetBackMaterial ();
				return;
			}

			// Holds the result of GetTheLeastMaxHealthTarget, or null when no interesting target
			// is valid.
			Entity furthestEnemy = GetTheLeastMaxHealthTarget();

			Vector3 destPos;
			Vector3 faceDir;
			if (furthestEnemy != null) {
				destPos = furthestEnemy.GetComponent<TransformComponent>().absolutePos;
				faceDir = furthestEnemy.GetComponent<TransformComponent>().forward;
			} else {
				// With no target, the point is 5.5 ahead, and subtracting 1.5 below lands the
				// caster 4 units ahead.
				destPos = selfTransform.absolutePos + selfTransform.forward*5.5f;
				faceDir = selfTransform.forward;
			}

			// Steps 1.5 units back along faceDir from the destination, which is behind the target
			// relative to its facing. The position is then snapped to the nearest valid position.
			selfTransform.absolutePos = Tools.GetValidPosClosestToAPoint (self, destPos - faceDir*1.5f);

			if (furthestEnemy != null) {
				// Facing is recomputed from the snapped position, so the caster looks at the
				// target even when the snap moved it.
				faceDir = (furthestEnemy.GetComponent<TransformComponent>().absolutePos - selfTransform.absolutePos).normalized;
			}

			selfTransform.forward = faceDir;

			selfMovement.SetRotateTo(faceDir, true, AccessLevel.HighAccess);

			self.GetComponent<CharacterMediatorComponent>().SetMovingTo(selfTransform.absolutePosWorldView);
			self.GetComponent<CharacterMediatorComponent>().SetRotation(selfTransform.forward);

			// Starting the countdown at vanishingDuration makes the reappearance reverse the fade
			// over the same duration.
			timeoffs = vanishingDuration;
			spawningState = true;
		}

		public void Dealdam() {
			TransformComponent dealDamageRange = new TransformComponent(selfTransform.absolutePos + selfTransform.forward*damageRange,
				new Vector3(1, 0, 0), new CircleCollider(damageRange));

			DetermineTargetsInCollider(dealDamageRange, ActionOnTarget);
		}

		public void DealdamKnockback() {
			TransformComponent dealDamageRange = new TransformComponent(selfTransform.absolutePos + selfTransform.forward*damageRange,
				new Vector3(1, 0, 0), new CircleCollider(damageRange));

			// The knockback hit is the last strike, so immunity and the agent are restored right
			// after it.
			DetermineTargetsInCollider(dealDamageRange, ActionOnTargetWithKnockback);

			SetBack ();
		}

		void ActionOnTarget(Entity target) {					
			DealPercentDamage (target, null);
		}

		void ActionOnTargetWithKnockback(Entity target) {
			// Passes a DamageInfo built with the target, this skill and the caster, where the
			// plain hit passes null.
			DealPercentDamage (target, new DamageInfo (target, this, 4.0f, 1.0f, self));
		}

		public Entity GetTheLeastMaxHealthTarget() {
			Entity aliveTar = null;
			// Starts at 2e9 so that any real max health is lower. The strict < keeps the earliest
			// target on ties.
			float lowestMaxHealth = 2 * 1e9f;
			Bag<Entity> targets = InterestingTargets;
			for (int i = 0; i < targets.Count; ++i) {
				if (Tools.IsValidEntity<HealthComponent> (targets [i])
				    && targets [i].GetComponent<HealthComponent> ().MaxHealth < lowestMaxHealth) {
					lowestMaxHealth = targets[i].GetComponent<HealthComponent>().MaxHealth;					
					aliveTar = targets[i];
				}
			}
			return aliveTar;
		}

		public void SetBack() {
			if (!setBackStuff) {
				self.GetComponent<HealthComponent> ().Immunity = false;
				AgentComponent agentComp = self.GetComponent<AgentComponent> ();
				// Reattract agent so that it doesnt glitch around.
				agentComp.ReattractAgent ();			
				// Moves the RVO agent to the caster's current x,z so the crowd simulation
				// continues from the teleported spot.
				agentComp.agent.position_ = new RVO.Vector2(selfTransform.absolutePos.x, selfTransform.absolutePos.z);

				setBackStuff = true;
			}
		}

		public void SetBackMaterial() {
			if (!setBackMaterial) {
				vanishingState = false;
				spawningState = false;
				cache.RemoveTemporaryMaterial(matVanish);
				setBackMaterial = true;

				// Notify to everyone!
				self.Group = oldGroup;
			}
		}

		Material matVanish;
		float timeoffs;
		CachingComponent cache;

		public override void OnExit()
		{
			// Both restores are guarded by their flags, so calling them again on exit is harmless.
			SetBack();
			SetBackMaterial ();

			base.OnExit();
		}

		bool vanishingState = false;
		bool spawningState = false;

		/// <summary>
		/// With vanishingDuration 1 and dt 0.25, vanishing takes four updates to reach 1. Spawning
		/// then takes four updates to get back to 0, at which point the material is restored.
		/// </summary>
		public override void OnUpdate(float dt)
		{
			base.OnUpdate(dt);

			if (vanishingState) {
				timeoffs += dt;
				cache.GetMaterial().SetFloat("_TimeOffs", timeoffs);

				if (timeoffs >= vanishingDuration) {
					vanishingState = false;					
				}
			}

			if (spawningState) {
				// Spawning cancels any leftover vanishing, so only one phase writes _TimeOffs in a
				// frame.
				vanishingState = false;

				timeoffs -= dt;
				cache.GetMaterial().SetFloat("_TimeOffs", timeoffs);
				
				if (timeoffs <= 0) {
					spawningState = false; 
					SetBackMaterial();
				}
			}
		}
	}
}
