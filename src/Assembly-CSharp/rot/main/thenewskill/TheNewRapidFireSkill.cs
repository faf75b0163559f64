/*
 * Fires a shot at every event callback: it spawns the shot effect at the caster's world-view
 * position, turns it to firstPlaceForward and launches a default projectile built from action
 * block 1. The effect paths come from SetEffect(0) and SetEffect(1) in the constructor.
 */
namespace rot.main.thenewskill {
	using rot.effectEditor;
	using rot.main.components;
	using UnityEngine;

	public class TheNewRapidFireSkill : TheNewActiveSkillRoutine {
		private string bullet;

		private string shotEffect;

		private ActionBlock data;

		private int countdown;

		public TheNewRapidFireSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			for (int i = 0; i < this.eventCallback.Count; i++) {
				base.AddCallbackEvent(i, new TheNewActiveSkillRoutine.Callback(this.Callback));
			}

			this.shotEffect = this.SetEffect(0);
			this.bullet = this.SetEffect(1);
			this.data = this.actionBlocks[1];
			this.countdown = this.eventCallback.Count - 1;
		}

		public void Callback() {
			GameObject gameObject = ObjectPool.SpawnEffect(this.shotEffect, this.selfTransform.absolutePosWorldView);
			gameObject.transform.forward = this.firstPlaceForward;
			base.AddProjectileDefault(this.data);
		}

		public override void OnCollision(Artemis.Entity projectile, Artemis.Entity target, float deltaTime) {
			// Each bullet is removed on its first collision and damages only that target.
			base.RemoveProjectileEntityFromList(projectile);
			base.DealPercentDamage(target, new DamageInfo(target, this, 2f, 0.6f, this.self));
		}
	}
}
