using System.Collections.Generic;
using Artemis;
using rot.main.components;
using rot.main.skill.timingEvent;

namespace rot.main.skill
{
	// An active skill that owns projectile entities: each update it moves them (OnProjectileUpdate) and reports each
	// target a projectile touches once (OnCollision); the projectiles are deleted with the skill.
	public class ProjectileSkillRoutine : ActiveSkillRoutine
	{
		public List<Entity> Projectiles = new List<Entity>();
		readonly Dictionary<Entity, List<int>> hitTargets = new Dictionary<Entity, List<int>>();

		public ProjectileSkillRoutine(Entity self, float attackPowerMultiplier, float skillPowerBonus, PassiveSkillCreator passiveSkill)
			: base(self, attackPowerMultiplier, skillPowerBonus, passiveSkill, null)
		{
		}

		public void AddProjectileEntityToList(Entity projectile)
		{
			if (projectile == null || Projectiles.Contains(projectile))
				return;
			Projectiles.Add(projectile);
			hitTargets[projectile] = new List<int>();
		}

		public void RemoveProjectileEntityFromList(Entity projectile)
		{
			if (projectile == null || !Projectiles.Remove(projectile))
				return;
			hitTargets.Remove(projectile);
			ObjectMediatorComponent mediator = projectile.GetComponent<ObjectMediatorComponent>();
			if (mediator != null)
				mediator.DestroyGameObject();
			if (!projectile.DeletingState)
				projectile.Delete();
		}

		public void RemoveAllProjectileEntity()
		{
			for (int i = Projectiles.Count - 1; i >= 0; i--)
				RemoveProjectileEntityFromList(Projectiles[i]);
		}

		public override void OnUpdate(float dt)
		{
			base.OnUpdate(dt);
			if (!IsActive)
				return;
			for (int i = Projectiles.Count - 1; i >= 0; i--)
			{
				if (i >= Projectiles.Count)
					continue;
				Entity projectile = Projectiles[i];
				if (projectile == null || projectile.DeletingState)
				{
					Projectiles.RemoveAt(i);
					continue;
				}
				OnProjectileUpdate(projectile, dt);
				if (!Projectiles.Contains(projectile))
					continue;
				TransformComponent area = projectile.GetComponent<TransformComponent>();
				if (area == null || area.Collider == null)
					continue;
				List<int> hit = hitTargets[projectile];
				var targets = InterestingTargets;
				for (int t = targets.Count - 1; t >= 0; t--)
				{
					Entity target = targets[t];
					if (target == null || target.DeletingState || hit.Contains(target.Id))
						continue;
					if (ColliderManager.IsCollided(area, target.GetComponent<TransformComponent>()))
					{
						hit.Add(target.Id);
						OnCollision(projectile, target, dt);
						if (!Projectiles.Contains(projectile))
							break;
					}
				}
			}
		}

		public virtual void OnProjectileUpdate(Entity projectile, float deltaTime)
		{
		}

		public virtual void OnCollision(Entity projectile, Entity target, float deltaTime)
		{
		}

		public override void CleanupOnExit()
		{
			RemoveAllProjectileEntity();
			base.CleanupOnExit();
		}
	}
}
