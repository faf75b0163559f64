/*
 * At callback 0, damages everything in a radius-2.8 circle 3.5 ahead of the caster with a random
 * factor between 1 and 1.7, using the circle centre as the damage source.
 */
namespace rot.main.thenewskill {
	using rot.main.components;
	using rot.main.skill;
	using rot.utils;
	using System;
	using UnityEngine;

	public class VenomousMeteorSkill : TheNewActiveSkillRoutine {
		public Vector3 center;

		public float damageRange = 2.8f;

		public float damageDistance = 3.5f;

		public VenomousMeteorSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			base.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.Callback));
		}

		public void Callback() {
			// Kept in a field because ActionOnTarget reads it as the damage origin for each
			// target.
			this.center = this.selfTransform.absolutePos + this.selfTransform.forward * this.damageDistance;
			TransformComponent collider = new TransformComponent(this.center, Vector3.right, new CircleCollider(this.damageRange));
			base.DetermineTargetsInCollider(collider, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
		}

		public void ActionOnTarget(Artemis.Entity target) {
			base.DealPercentDamage(target, new DamageInfo(target, this, Tools.Random.RangeFloat(1f, 1.7f), 0.7f, this.center));
		}
	}
}
