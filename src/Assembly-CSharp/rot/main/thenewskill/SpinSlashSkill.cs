/*
 * Runs a spin attack that pulls caught entities toward the caster and then knocks them back.
 * Callback 0 spawns a circular collider entity that follows the caster; each entity it first
 * touches gets a mobility lock and a pull speed, is pulled toward the caster on each projectile
 * update, and takes damage on collisions. Callback 1 frees the locks, drops the collider and
 * applies knock-back inside the same circle; OnExit also frees the locks if the skill ends early.
 */
namespace rot.main.thenewskill {
	using rot.main.components;
	using rot.main.skill;
	using rot.objectPooling;
	using rot.utils;
	using System.Collections.Generic;
	using UnityEngine;

	public class SpinSlashSkill : TheNewActiveSkillRoutine {
		private float releaseCountdown;

		/// <summary>
		/// trappedList, targetLockKey and velocity are filled together in OnCollisionStart, so
		/// index i of each refers to the same pulled entity.
		/// </summary>
		public List<Artemis.Entity> trappedList = new List<Artemis.Entity>();

		public List<int> targetLockKey = new List<int>();

		public List<float> velocity = new List<float>();

		[SkillAttribute("damage range")]
		public float damageRange
		{
			get;
			set;
		}

		public SpinSlashSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			base.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.CallbackCreate));
			base.AddCallbackEvent(1, new TheNewActiveSkillRoutine.Callback(this.CallbackRemove));
			this.restBetweenHit = 0.32f;
			// Time from callback 0 to callback 1, less 0.05, for pulls to finish in; entries 0.3
			// and 1.3 give 0.95.
			this.releaseCountdown = this.eventCallback[1] - this.eventCallback[0] - 0.05f;
		}

		public void CallbackCreate() {
			Artemis.Entity entity = base.entityWorld.CreateEntity(null);
			entity.AddComponent<TransformComponent>(new TransformComponent(this.selfTransform.absolutePos, Vector3.right, new CircleCollider(this.damageRange)));
			base.AddProjectileEntityToList(entity);
		}

		public void CallbackRemove() {
			this.ReleaseMobilityLock();
			base.RemoveProjectileEntityFromList(this.Projectiles[0]);
			TransformComponent transformComponent = new TransformComponent(this.selfTransform.absolutePos, Vector3.right, new CircleCollider(this.damageRange));
			base.DetermineTargetsInCollider(transformComponent, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
		}

		public void ReleaseMobilityLock() {
			// Walks backwards and skips entities without a valid movement component, releasing
			// each lock with the key taken in OnCollisionStart.
			for (int i = this.trappedList.Count - 1; i >= 0; i--) {
				Artemis.Entity entity = this.trappedList[i];
				if (Tools.IsValidEntity<MovementComponent>(entity)) {
					entity.GetComponent<MovementComponent>().RemoveLockMobilityKey(this.targetLockKey[i]);
				}
			}

			this.trappedList.Clear();
			this.targetLockKey.Clear();
		}

		public override void OnProjectileUpdate(Artemis.Entity projectile, float deltaTime) {
			// Keeps the collider on the caster so the pull circle moves with it.
			projectile.GetComponent<TransformComponent>().absolutePos = this.selfTransform.absolutePos;
			this.releaseCountdown -= deltaTime;
			// Reverse loop so RemoveAt on all three lists leaves the indices still to visit
			// aligned.
			for (int i = this.trappedList.Count - 1; i >= 0; i--) {
				Artemis.Entity entity = this.trappedList[i];
				if (!Tools.IsValidEntity<MovementComponent>(entity)) {
					this.trappedList.RemoveAt(i);
					this.targetLockKey.RemoveAt(i);
					this.velocity.RemoveAt(i);
				} else {
					Vector2 vector = (this.selfTransform.absolutePos - entity.GetComponent<TransformComponent>().absolutePos).normalized;
					entity.GetComponent<MovementComponent>().AddMovingRequest(MovingRequestPool.Instance.GetMovingTowardDirectionRequest(AccessLevel.AIAccess, MovingRequest.AccessTypeMoving, vector, this.velocity[i], 0f, false, false, this.targetLockKey[i]));
				}
			}
		}

		public override void OnCollisionStart(Artemis.Entity projectile, Artemis.Entity target) {
			TransformComponent component = target.GetComponent<TransformComponent>();
			this.targetLockKey.Add(target.GetComponent<MovementComponent>().GetLockMobilityKey());
			this.trappedList.Add(target);
			// Speed that brings the target to 0.5 from the caster as releaseCountdown runs out;
			// distance 2.5 with 0.95 left gives about 2.1 per second, and later catches get less
			// time, hence more speed.
			this.velocity.Add(((this.selfTransform.absolutePos - component.absolutePos).magnitude - 0.5f) / this.releaseCountdown);
		}

		public override void OnCollision(Artemis.Entity projectile, Artemis.Entity target, float deltaTime) {
			base.DealPercentDamage(target, null);
		}

		public void ActionOnTarget(Artemis.Entity target) {
			Tools.ProcessKnockBackByActiveSkill(new DamageInfo(target, this, 6.2f, 1f, this.self), target);
		}

		public override void OnExit() {
			this.ReleaseMobilityLock();
			base.OnExit();
		}
	}
}
