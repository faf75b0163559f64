using System;
using Artemis;

namespace rot.main
{
	// The bonus effect an attack may carry: with the given chance a hit makes it on the target (a CC routine and the like).
	public class PassiveSkillCreator
	{
		public float chance;
		readonly Action<Entity, Entity> create;

		public PassiveSkillCreator(float chance, Action<Entity, Entity> create)
		{
			this.chance = chance;
			this.create = create;
		}

		public virtual void Instantiate(Entity caster, Entity target)
		{
			if (create != null && target != null && !target.DeletingState)
				create(caster, target);
		}
	}
}
