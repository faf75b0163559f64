/*
 * Callback 0 hits a rectangle just ahead of the caster with a random factor between 2.5 and 6,
 * then records the caster's position and facing. Callbacks 1 to 3 each hit a radius-2 circle 3.5
 * ahead of that recorded spot, with a random factor between 0.5 and 1.9, so the follow-up hits
 * land where the caster stood at callback 0.
 */
namespace rot.main.thenewskill {
	using rot.main.components;
	using rot.main.skill;
	using rot.utils;
	using System;
	using UnityEngine;

	public class VenomousBloodSkill : TheNewActiveSkillRoutine {
		private Vector3 pos;

		private Vector3 posWorldView;

		private Vector3 forward;

		public VenomousBloodSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			base.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.Callback));
			// The follow-up callbacks 1 to 3 are registered only when there is more than one event
			// callback.
			if (this.eventCallback.Count > 1) {
				for (int i = 1; i <= 3; i++) {
					base.AddCallbackEvent(i, new TheNewActiveSkillRoutine.Callback(this.Callback1));
				}
			}
		}

		public void Callback() {
			TransformComponent collider = new TransformComponent(this.selfTransform.absolutePos + this.selfTransform.forward * 0.4f, this.selfTransform.forward, new RectangleCollider(4.2f, 1.4f));
			base.DetermineTargetsInCollider(collider, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
			// Recorded after the hit so Callback1 uses this spot even if the caster moves;
			// Callback1 needs Callback to have run first.
			this.pos = this.selfTransform.absolutePos;
			this.posWorldView = this.selfTransform.absolutePosWorldView;
			this.forward = this.selfTransform.forward;
		}

		public void ActionOnTarget(Artemis.Entity target) {
			base.DealPercentDamage(target, new DamageInfo(target, this, Tools.Random.RangeFloat(2.5f, 6f), 1f, this.self));
		}

		public void Callback1() {
			TransformComponent collider = new TransformComponent(this.pos + this.forward * 3.5f, this.forward, new CircleCollider(2f));
			base.DetermineTargetsInCollider(collider, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget1));
		}

		public void ActionOnTarget1(Artemis.Entity target) {
			base.DealPercentDamage(target, new DamageInfo(target, this, Tools.Random.RangeFloat(0.5f, 1.9f), 0.6f, this.self));
		}
	}
}
