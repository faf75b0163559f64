// Stand-in for the Artemis entity system: Aspect, the component types an entity must hold for a system to take it (working replacement).
using System;

namespace Artemis
{
	public sealed class Aspect
	{
		internal static readonly Aspect Empty = new Aspect(new Type[0]);

		readonly Type[] all;

		Aspect(Type[] all)
		{
			this.all = all;
		}

		public static Aspect All(params Type[] types)
		{
			return new Aspect((Type[])(types ?? new Type[0]).Clone());
		}

		internal bool Interests(Entity entity)
		{
			if (all.Length == 0)
				return false;
			for (int i = 0; i < all.Length; i++)
			{
				if (all[i] == null || !entity.Has(all[i]))
					return false;
			}
			return true;
		}
	}
}
