/*
 * Hits a radius-2 circle ahead of the caster at callbacks 0 and 1, reusing one TransformComponent
 * and dealing damage from the circle's centre rather than the caster.
 */
namespace rot.main.thenewskill {
	using rot.main.components;
	using rot.main.skill;
	using UnityEngine;

	public class TheVictoryCarrotSkill : TheNewActiveSkillRoutine {
		private TransformComponent damageArea;

		private float damageRange = 2f;

		public TheVictoryCarrotSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			this.damageArea = new TransformComponent(this.selfTransform.absolutePos + this.selfTransform.forward * this.damageRange, Vector3.right, new CircleCollider(this.damageRange));
			base.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.Callback));
			base.AddCallbackEvent(1, new TheNewActiveSkillRoutine.Callback(this.Callback));
		}

		public void Callback() {
			DLog.Log("carrot deal dam");
			// The area built in the constructor holds the caster's position from that time, so it
			// is moved to the current position and facing before each check.
			this.damageArea.absolutePos = this.selfTransform.absolutePos + this.selfTransform.forward * this.damageRange;
			base.DetermineTargetsInCollider(this.damageArea, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
		}

		public void ActionOnTarget(Artemis.Entity target) {
			base.DealPercentDamage(target, new DamageInfo(target, this, 3f, 1f, this.damageArea.absolutePos));
		}
	}
}
