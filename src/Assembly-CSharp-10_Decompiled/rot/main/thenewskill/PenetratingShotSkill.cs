/*
 * On frame callback 0, one arrow is spawned 0.8 units in front of the caster and moves straight
 * along the caster's forward direction at the speed of actionBlocks[1]. Each collision reported to
 * OnCollision deals percent damage. OnCollision neither flags nor removes the projectile on a hit.
 */
using rot.effectEditor;
using rot.main.skill;
using rot.main;
using utils.extension;
using rot.main.def;
using rot.main.components;
using Artemis;
using drataTo.Utils;
using drataTo.Utils.Core;
using utils;
using rot.main.pmodule;

namespace rot.main.thenewskill
{
	// Token: 0x02000800 RID: 2048
	public class PenetratingShotSkill : TheNewActiveSkillRoutine
	{
		// Token: 0x060061AC RID: 25004 RVA: 0x0060FBFC File Offset: 0x0060DFFC
		public PenetratingShotSkill(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			// Effect slot 1 and actionBlocks[1] require the data to carry at least two effects and
			// two action blocks.
			this.arrowPath = this.SetEffect(1);
			this.projectileSpeed = this.actionBlocks[1].speed;
			this.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.callback0));
			this.restBetweenHit = 0.3f;
		}

		// Token: 0x060061AD RID: 25005 RVA: 0x0060FC58 File Offset: 0x0060E058
		public void callback0()
		{
			Entity entity = Service.Get<EntityWorld>().CreateEntity(null);
			// damageRange of 0.9 is used as the arrow's collider radius.
			entity.AddComponent<TransformComponent>(new TransformComponent(this.selfTransform.absolutePos + this.selfTransform.forward * 0.8f, this.selfTransform.forward, new CircleCollider(this.damageRange)));
			entity.AddComponent<ObjectMediatorComponent>(new ObjectMediatorComponent(this.arrowPath, this.selfTransform.absolutePosWorldView, this.selfTransform.forward, false));
			// The 1E+09 and -1E+09 arguments are passed as extreme values, so the straight module
			// is given effectively unbounded limits.
			entity.AddComponent<ProjectileComponent>(new ProjectileComponent(new PFStraightModule(this.projectileSpeed, 0f, 1E+09f, -1E+09f)));
			base.AddProjectileEntityToList(entity);
		}

		// Token: 0x060061AE RID: 25006 RVA: 0x0060FD18 File Offset: 0x0060E118
		public override void OnCollision(Entity projectile, Entity target, float deltaTime)
		{
			this.DealPercentDamage(target, new DamageInfo(target, this, 5f, 1f, this.self));
		}

		// Token: 0x040056C9 RID: 22217
		private string arrowPath;

		// Token: 0x040056CA RID: 22218
		private float projectileSpeed;

		// Token: 0x040056CB RID: 22219
		private float damageRange = 0.9f;
	}
}
