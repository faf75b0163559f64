/*
 * Callback 0 adds a rectangular collider entity placed damageRange ahead of the caster and facing
 * its forward; callback 1 removes all projectile entities. In between, each collision reported for
 * it damages the target, with restBetweenHit set to 0.18.
 */
namespace rot.main.thenewskill {
	using rot.main.components;

	public class ThunderBatsSkill : TheNewActiveSkillRoutine {
		private float damageRange = 1.8f;

		public ThunderBatsSkill(Artemis.Entity self, EntityAbilities abilities, rot.effectEditor.SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill) {
			this.restBetweenHit = 0.18f;
			base.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.CallbackCreate));
			base.AddCallbackEvent(1, new TheNewActiveSkillRoutine.Callback(this.CallbackRelease));
		}

		public void CallbackCreate() {
			Artemis.Entity entity = base.entityWorld.CreateEntity(null);
			// Position and facing are taken once, from the caster at callback 0.
			entity.AddComponent<TransformComponent>(new TransformComponent(this.selfTransform.absolutePos + this.selfTransform.forward * this.damageRange, this.selfTransform.forward, new RectangleCollider(9f, this.damageRange)));
			base.AddProjectileEntityToList(entity);
		}

		public void CallbackRelease() {
			base.RemoveAllProjectileEntity();
		}

		public override void OnCollision(Artemis.Entity projectile, Artemis.Entity target, float deltaTime) {
			base.DealPercentDamage(target, new DamageInfo(target, this, 4f, 1f, this.self));
		}
	}
}
