using System.Collections.Generic;
using Artemis;
using rot.main.components;
using rot.main.skill.timingEvent;

namespace rot.main.skill
{
	// An active skill that owns projectile entities: each update it moves them (OnProjectileUpdate) and reports the
	// targets they touch: OnCollisionStart when a target comes into a projectile's area, OnCollision on the first touch
	// and again every restBetweenHit seconds, OnCollisionEnd when it leaves; the projectiles are deleted with the skill.
	public class ProjectileSkillRoutine : ActiveSkillRoutine
	{
		public List<Entity> Projectiles = new List<Entity>();
		// seconds a projectile waits before it may hit the same target again (the default: never)
		public float restBetweenHit = float.MaxValue;
		// ids of the entities the skill has already struck, for skills that strike each target once
		public List<int> CollidedEntityIdList = new List<int>();
		readonly Dictionary<Entity, Dictionary<int, float>> hitTargets = new Dictionary<Entity, Dictionary<int, float>>();
		readonly Dictionary<Entity, HashSet<int>> touching = new Dictionary<Entity, HashSet<int>>();
		float clock;

		public ProjectileSkillRoutine(Entity self, float attackPowerMultiplier, float skillPowerBonus, PassiveSkillCreator passiveSkill)
			: base(self, attackPowerMultiplier, skillPowerBonus, passiveSkill, null)
		{
		}

		public void AddProjectileEntityToList(Entity projectile)
		{
			if (projectile == null || Projectiles.Contains(projectile))
				return;
			Projectiles.Add(projectile);
			hitTargets[projectile] = new Dictionary<int, float>();
			touching[projectile] = new HashSet<int>();
		}

		public void RemoveProjectileEntityFromList(Entity projectile)
		{
			if (projectile == null || !Projectiles.Remove(projectile))
				return;
			hitTargets.Remove(projectile);
			touching.Remove(projectile);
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
			clock += dt;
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
				Dictionary<int, float> hit = hitTargets[projectile];
				HashSet<int> inside = touching[projectile];
				var targets = InterestingTargets;
				for (int t = targets.Count - 1; t >= 0; t--)
				{
					Entity target = targets[t];
					if (target == null || target.DeletingState)
						continue;
					if (!ColliderManager.IsCollided(area, target.GetComponent<TransformComponent>()))
					{
						if (inside.Remove(target.Id))
						{
							OnCollisionEnd(projectile, target);
							if (!Projectiles.Contains(projectile))
								break;
						}
						continue;
					}
					if (inside.Add(target.Id))
					{
						OnCollisionStart(projectile, target);
						if (!Projectiles.Contains(projectile))
							break;
					}
					float lastHit;
					if (hit.TryGetValue(target.Id, out lastHit) && clock - lastHit < restBetweenHit)
						continue;
					hit[target.Id] = clock;
					OnCollision(projectile, target, dt);
					if (!Projectiles.Contains(projectile))
						break;
				}
			}
		}

		public virtual void OnProjectileUpdate(Entity projectile, float deltaTime)
		{
		}

		public virtual void OnCollisionStart(Entity projectile, Entity target)
		{
		}

		public virtual void OnCollision(Entity projectile, Entity target, float deltaTime)
		{
		}

		public virtual void OnCollisionEnd(Entity projectile, Entity target)
		{
		}

		public override void CleanupOnExit()
		{
			RemoveAllProjectileEntity();
			base.CleanupOnExit();
		}
	}
}
