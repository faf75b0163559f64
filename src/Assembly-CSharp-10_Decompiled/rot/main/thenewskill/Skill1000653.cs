using rot.effectEditor;
using rot.main.skill;
using Artemis;
using rot.main;
using rot.main.def;
using rot.main.components;

namespace rot.main.thenewskill
{
	// Token: 0x02000833 RID: 2099
	public class Skill1000653 : TheNewActiveSkillRoutine
	{
		// Token: 0x0600623D RID: 25149 RVA: 0x0006282F File Offset: 0x00060C2F
		public Skill1000653(Entity self, EntityAbilities abilities, SkillEffectData3 skillEffectData, PassiveSkillCreator passiveSkill) : base(self, abilities, skillEffectData, passiveSkill)
		{
			// Event 0 creates the following area; event 1 removes it and deals a final burst.
			this.AddCallbackEvent(0, new TheNewActiveSkillRoutine.Callback(this.CallbackCreate));
			this.AddCallbackEvent(1, new TheNewActiveSkillRoutine.Callback(this.callbackDeleteProjectile));
		}

		// Token: 0x17000877 RID: 2167
		// (get) Token: 0x0600623F RID: 25151 RVA: 0x00062873 File Offset: 0x00060C73
		// (set) Token: 0x0600623E RID: 25150 RVA: 0x0006286B File Offset: 0x00060C6B
		[SkillAttribute("damage range")]
		public float damageRange { get; set; }

		// Token: 0x17000878 RID: 2168
		// (get) Token: 0x06006241 RID: 25153 RVA: 0x0006287C File Offset: 0x00060C7C
		// (set) Token: 0x06006240 RID: 25152 RVA: 0x00062874 File Offset: 0x00060C74
		[SkillAttribute("final damage range")]
		public float finalDamageRange { get; set; }

		// Token: 0x06006242 RID: 25154 RVA: 0x00062884 File Offset: 0x00060C84
		public void CallbackCreate()
		{
			Entity entity = base.entityWorld.CreateEntity(null);
			// The entity has only a transform with a damageRange circle. OnProjectileUpdate keeps
			// it on the caster.
			entity.AddComponent<TransformComponent>(new TransformComponent(this.selfTransform.absolutePos, UnityEngine.Vector3.right, new CircleCollider(this.damageRange)));
			base.AddProjectileEntityToList(entity);
		}

		// Token: 0x06006243 RID: 25155 RVA: 0x000628D0 File Offset: 0x00060CD0
		public void callbackDeleteProjectile()
		{
			// Precondition: CallbackCreate must have run first, or Projectiles[0] does not exist.
			base.RemoveProjectileEntityFromList(this.Projectiles[0]);
			// The final burst uses finalDamageRange, which is set separately from the following
			// area's damageRange.
			TransformComponent damageArea = new TransformComponent(this.selfTransform.absolutePos, UnityEngine.Vector3.right, new CircleCollider(this.finalDamageRange));
			this.DetermineTargetsInCollider(damageArea, new ActiveSkillRoutine.ActionUnderCollider(this.ActionOnTarget));
		}

		// Token: 0x06006244 RID: 25156 RVA: 0x00062957 File Offset: 0x00060D57
		public override void OnProjectileUpdate(Entity projectile, float deltaTime)
		{
			projectile.GetComponent<TransformComponent>().absolutePos = this.selfTransform.absolutePos;
		}

		// Token: 0x06006245 RID: 25157 RVA: 0x0006296F File Offset: 0x00060D6F
		public override void OnCollision(Entity projectile, Entity target, float deltaTime)
		{
			// The following area passes 4, while the final burst below passes 6.
			this.DealPercentDamage(target, new DamageInfo(target, this, 4f, 1f, this.self));
		}

		// Token: 0x06006246 RID: 25158 RVA: 0x00062992 File Offset: 0x00060D92
		public void ActionOnTarget(Entity target)
		{
			this.DealPercentDamage(target, new DamageInfo(target, this, 6f, 1f, this.self));
		}
	}
}
