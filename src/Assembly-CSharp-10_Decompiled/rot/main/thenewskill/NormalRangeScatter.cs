/*
 * A projectile hit damages the target and, on the first hit only, fires secondary straight
 * projectiles from that target toward other nearby targets that lie ahead of the shot. OnCollision
 * is the entry point and calls CreateScatterProjectile once. That method filters
 * InterestingTargets by distance and angle and calls AddProjectile for each accepted target. The
 * budget for these shots is count, which is taken from maxNumOfScatter. Once a scatter happens,
 * isScattered and lastCollidedId keep it from happening again.
 */
using rot.effectEditor;
using rot.main.skill;
using rot.main;
using Artemis;
using UnityEngine;
using drataTo.Utils;
using drataTo.Utils.Core;
using rot.utils;
using rot.main.components;
using rot.main.pmodule;
using rot.main.def;

namespace rot.main.thenewskill
{
	// Token: 0x02000740 RID: 1856
	public class NormalRangeScatter : ThirdAttackSkillRoutine
	{
		// Token: 0x06005AF4 RID: 23284 RVA: 0x005CFA04 File Offset: 0x005CDE04
		public NormalRangeScatter(Entity self, EntityAbilities abilities, ThirdAttackData3 skillEffectData) : base(self, abilities, skillEffectData)
		{
			// Effect slot 0 supplies the visual for the scatter shots. Reading actionBlocks[1]
			// requires the effect data to carry at least two action blocks.
			this.scatteredProjPath = this.SetEffect(0);
			this.actionBlock = skillEffectData.actionBlocks[1];
			// count takes whatever maxNumOfScatter holds at this point. If that value is 0, no
			// scatter ever happens.
			this.count = this.maxNumOfScatter;
		}

		// Token: 0x17000853 RID: 2131
		// (get) Token: 0x06005AF6 RID: 23286 RVA: 0x005CFA70 File Offset: 0x005CDE70
		// (set) Token: 0x06005AF5 RID: 23285 RVA: 0x005CFA68 File Offset: 0x005CDE68
		[SkillAttribute("max num of scatter proj")]
		public int maxNumOfScatter { get; set; }

		// Token: 0x06005AF7 RID: 23287 RVA: 0x005CFA8C File Offset: 0x005CDE8C
		public override void OnCollision(Entity projectile, Entity target, float deltaTime)
		{
			// lastCollidedId is -1 until the first scatter. After that, every hit on the target
			// that triggered the scatter is ignored, whichever projectile of this routine makes
			// it.
			if (target.Id == this.lastCollidedId)
			{
				return;
			}
			// Both guards block a second scatter, because CreateScatterProjectile sets isScattered
			// and then forces count to -1.
			if (!this.isScattered && this.count > 0)
			{
				this.CreateScatterProjectile(projectile, target);
			}
			this.PlayBeHitEffect(target);
			this.DealPercentDamage(target, null);
			// The collision is recorded on the projectile's component, and that component is the
			// one handed to PECollideModule in AddProjectile.
			if (projectile.HasComponent<ProjectileComponent>())
			{
				ProjectileComponent component = projectile.GetComponent<ProjectileComponent>();
				component.isCollided = true;
				component.entityCollided = target;
			}
		}

		// Token: 0x06005AF8 RID: 23288 RVA: 0x005CFB08 File Offset: 0x005CDF08
		public void CreateScatterProjectile(Entity projectile, Entity target)
		{
			this.isScattered = true;
			this.lastCollidedId = target.Id;
			TransformComponent component = target.GetComponent<TransformComponent>();
			// This caster-to-target direction is the reference used for the angle test below.
			Vector3 rhsAngle = component.absolutePos - this.selfTransform.absolutePos;
			foreach (Entity entity in this.InterestingTargets)
			{
				if (!(entity == null) && entity.IsEnabled && entity.Id != target.Id)
				{
					if (Tools.SquareDistance(component.absolutePos, entity.GetComponent<TransformComponent>().absolutePos) < this.squaredAutoTargetRange)
					{
						Vector3 vector = entity.GetComponent<TransformComponent>().absolutePos - component.absolutePos;
						// Vector3.Angle gives 0 to 180 degrees, so anything under 90 keeps only
						// targets in the forward half. Example: caster at (0,0,0) and hit at
						// (0,0,5). A candidate at (3,0,8) has a 45 degree angle and is taken,
						// while one at (3,0,5) is exactly 90 degrees and is rejected.
						float num = Vector3.Angle(rhsAngle, vector);
						if (num < 90f && this.count > 0)
						{
							this.count--;
							this.AddProjectile(component, vector);
							DLog.Log("create scatter, num of scatter left: " + this.count, Color.green);
						}
						if (this.count <= 0)
						{
							break;
						}
					}
				}
			}
			// Unused shots are dropped, and count is set to -1 so no later scatter is possible.
			this.count = -1;
		}

		// Token: 0x06005AF9 RID: 23289 RVA: 0x005CFC74 File Offset: 0x005CE074
		public void AddProjectile(TransformComponent startTrans, Vector3 dir)
		{
			Entity entity = Service.Get<EntityWorld>().CreateEntity(null);
			// The collider radius defaults to 0.8 when there is no skill data.
			float colliderRadius = (this.skillEffectData == null) ? 0.8f : this.skillEffectData.cookieValue;
			entity.AddComponent<MovementComponent>(new MovementComponent(this.actionBlock.speed));
			// dir is not normalised, so the spawn offset grows with distance. A candidate 5 units
			// away spawns 1 unit out from the hit target.
			entity.AddComponent<TransformComponent>(new TransformComponent(startTrans.absolutePos + dir * 0.2f, dir, new CircleCollider(colliderRadius)));
			entity.AddComponent<ObjectMediatorComponent>(new ObjectMediatorComponent(this.scatteredProjPath, startTrans.absolutePosWorldView, dir, this.actionBlock.isTrail));
			entity.AddComponent<ProjectileComponent>(new ProjectileComponent());
			// The sequence first runs straight movement together with a collide stage chosen by
			// disappearAfterCollision. It then runs a second stage that is also chosen by that
			// flag, picking the destroy module or an empty one.
			IProjectileModule module = new PFSequenceModule(new IProjectileModule[]
			{
				new PFAllModule(new IProjectileModule[]
				{
					new PFStraightModule(this.actionBlock.speed, 0f, 1E+09f, -1E+09f),
					new PFConditionModule(entity, this.actionBlock.disappearAfterCollision, new PECollideModule(entity.GetComponent<ProjectileComponent>()), new PFEmptyModule(true))
				}),
				new PFConditionModule(entity, this.actionBlock.disappearAfterCollision, new PFDestroyProjectileModule(this, entity), new PFEmptyModule(false))
			});
			// The module is attached last because PECollideModule needs the ProjectileComponent
			// that was added just above.
			entity.GetComponent<ProjectileComponent>().module = module;
			base.AddProjectileEntityToList(entity);
		}

		// Token: 0x040051A0 RID: 20896
		private bool isScattered;

		// Token: 0x040051A1 RID: 20897
		private ActionBlock actionBlock;

		// Token: 0x040051A2 RID: 20898
		private string scatteredProjPath;

		// Token: 0x040051A4 RID: 20900
		private int count;

		// Token: 0x040051A5 RID: 20901
		private int lastCollidedId = -1;

		// Token: 0x040051A6 RID: 20902
		private float scatterAutoTarget = 16f;
	}
}
