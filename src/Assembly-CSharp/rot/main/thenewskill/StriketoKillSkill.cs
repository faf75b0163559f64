/*
 * Deals damage ahead of the caster at every event callback, counting them down. The caster's
 * movement component gains UserAccess at construction and loses it once: after the last callback,
 * or in CleanupOnExit if the skill ends first, where setting count to 0 stops a second removal.
 */
namespace rot.main.thenewskill {
	using rot.main.components;
	using rot.main.skill;
	using UnityEngine;

	public class StriketoKillSkill : TheNewActiveSkillRoutine {
		private int count;

		public float damageRange = 2.2f;

		public StriketoKillSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			for (int i = 0; i < this.eventCallback.Count; i++) {
				base.AddCallbackEvent(i, new TheNewActiveSkillRoutine.Callback(this.CallbackDealDam));
			}

			this.count = this.eventCallback.Count;
			self.GetComponent<MovementComponent>().AddAccessLevel(AccessLevel.UserAccess);
		}

		public void CallbackDealDam() {
			// Circle of radius damageRange centred damageRange ahead, so with 2.2 it spans from
			// the caster's position to 4.4 ahead.
			TransformComponent collider = new TransformComponent(this.selfTransform.absolutePos + this.selfTransform.forward * this.damageRange, this.selfTransform.forward, new CircleCollider(this.damageRange));
			base.DetermineTargetsInCollider(collider, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
			this.count--;
			if (this.count <= 0) {
				this.self.GetComponent<MovementComponent>().RemoveAccessLevel(AccessLevel.UserAccess);
			}
		}

		public void ActionOnTarget(Artemis.Entity target) {
			base.DealPercentDamage(target, new DamageInfo(target, this, 3f, 0.9f, this.self));
		}

		public override void CleanupOnExit() {
			if (this.count > 0) {
				this.count = 0;
				this.self.GetComponent<MovementComponent>().RemoveAccessLevel(AccessLevel.UserAccess);
			}
			base.CleanupOnExit();
		}
	}
}
