using System;
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using Artemis.Utils;
using rot.main.components;
using rot.main.skill;

namespace rot
{
	// Keeps the entities that a taunt (ForceAttack) marks, per group: while a group has marked entities,
	// the AI and the skills of the other side aim at them only. Tells listeners when an entity starts an active skill.
	public class AttackManagerSystem : EntitySystemWithTime
	{
		public static event Action<int> On_EntityCastSkilll;

		public Dictionary<string, Bag<Entity>> markedTargets = new Dictionary<string, Bag<Entity>>();

		private HashSet<SkillRoutine> seenSkills = new HashSet<SkillRoutine>();
		private HashSet<SkillRoutine> runningSkills = new HashSet<SkillRoutine>();

		public AttackManagerSystem(bool subscribeSimTime) : base(subscribeSimTime)
		{
			markedTargets[EntityGroup.ALLY] = new Bag<Entity>();
			markedTargets[EntityGroup.ENEMY] = new Bag<Entity>();
		}

		public void UpdateMarkedTarget(Entity entity, bool isMarked)
		{
			string group = entity.Group;
			if (string.IsNullOrEmpty(group))
			{
				return;
			}
			Bag<Entity> marked;
			if (!markedTargets.TryGetValue(group, out marked))
			{
				marked = new Bag<Entity>();
				markedTargets[group] = marked;
			}
			if (isMarked)
			{
				if (!marked.Contains(entity)) marked.Add(entity);
			}
			else
			{
				Keep(marked, entity);
			}
		}

		public override void Process(float deltaTime)
		{
			foreach (Bag<Entity> marked in markedTargets.Values)
			{
				Keep(marked, null);
			}

			runningSkills.Clear();
			CheckCast(EntityGroup.ALLY);
			CheckCast(EntityGroup.ENEMY);
			HashSet<SkillRoutine> t = seenSkills;
			seenSkills = runningSkills;
			runningSkills = t;
		}

		// drops the given entity and the dead or deleted ones from a marked list
		private static void Keep(Bag<Entity> marked, Entity removed)
		{
			List<Entity> kept = new List<Entity>();
			for (int i = 0; i < marked.Count; i++)
			{
				Entity e = marked[i];
				HealthComponent health = e == null ? null : e.GetComponent<HealthComponent>();
				if (e != null && e != removed && !e.DeletingState && (health == null || health.IsAlive()))
				{
					kept.Add(e);
				}
			}
			marked.Clear();
			for (int i = 0; i < kept.Count; i++)
			{
				marked.Add(kept[i]);
			}
		}

		private void CheckCast(string group)
		{
			Bag<Entity> entities = entityWorld.GroupManager.GetEntities(group);
			if (entities == null) return;
			for (int i = 0; i < entities.Count; i++)
			{
				AttackComponent attack = entities[i].GetComponent<AttackComponent>();
				if (attack == null) continue;
				for (int j = 0; j < attack.activeSkillList.Count; j++)
				{
					SkillRoutine skill = attack.activeSkillList[j];
					if (skill == null || skill.skillType != SkillTypeCode.ActiveSkill || !skill.IsActive) continue;
					runningSkills.Add(skill);
					if (!seenSkills.Contains(skill) && On_EntityCastSkilll != null)
					{
						On_EntityCastSkilll(entities[i].Id);
					}
				}
			}
		}
	}
}
