using rot.effectEditor;
using rot.main.skill;
using Artemis;
using rot.main;
using rot.main.def;
using rot.main.components;
using UnityEngine;

namespace rot.main.thenewskill
{
	// Token: 0x02000822 RID: 2082
	public class RollingAttackSkill : TheNewActiveSkillRoutine
	{
		// Token: 0x06006204 RID: 25092 RVA: 0x00061D46 File Offset: 0x00060146
		public RollingAttackSkill(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			// restBetweenHit is 5 for this skill.
			this.restBetweenHit = 5f;
			this.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.callbackCreateProjectile));
			this.AddCallbackEvent(1, new TheNewActiveSkillRoutine.Callback(this.callbackRemoveProjectile));
		}

		// Token: 0x06006205 RID: 25093 RVA: 0x00061D85 File Offset: 0x00060185
		public override void OnProjectileUpdate(Entity projectile, float deltaTime)
		{
			// The area is re-centred on the caster every update, so the radius-3 circle moves with
			// it.
			projectile.GetComponent<TransformComponent>().absolutePos = this.selfTransform.absolutePos;
		}

		// Token: 0x06006206 RID: 25094 RVA: 0x00061D9D File Offset: 0x0006019D
		public override void OnCollision(Entity projectile, Entity target, float deltaTime)
		{
			this.DealPercentDamage(target, new DamageInfo(target, this, 4f, 1f, this.self));
		}

		// Token: 0x06006207 RID: 25095 RVA: 0x00061DC0 File Offset: 0x000601C0
		public void callbackCreateProjectile()
		{
			Entity entity = base.entityWorld.CreateEntity(null);
			// The entity gets only a transform with a radius-3 circle; its position is driven
			// entirely by OnProjectileUpdate.
			entity.AddComponent<TransformComponent>(new TransformComponent(this.selfTransform.absolutePos, Vector3.right, new CircleCollider(3f)));
			base.AddProjectileEntityToList(entity);
		}

		// Token: 0x06006208 RID: 25096 RVA: 0x00061E0C File Offset: 0x0006020C
		public void callbackRemoveProjectile()
		{
			// Walks from the end so the remaining indices stay valid if removal shrinks
			// Projectiles.
			for (int i = this.Projectiles.Count - 1; i >= 0; i--)
			{
				base.RemoveProjectileEntityFromList(this.Projectiles[i]);
			}
		}
	}
}
