using System.Collections.Generic;
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;

namespace rot.utils
{
	// The swappers of a battle (entities standing in for a hero while it swaps) go when the battle is left.
	public static class SwapperTools
	{
		public static void ClearSwapper()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			if (world == null)
			{
				return;
			}
			List<Entity> swappers = new List<Entity>();
			Artemis.Utils.Bag<Entity> entities = world.EntityManager.ActiveEntities;
			for (int i = 0; i < entities.Count; i++)
			{
				if (entities[i] != null && entities[i].HasComponent<SwapperComponent>())
				{
					swappers.Add(entities[i]);
				}
			}
			for (int i = 0; i < swappers.Count; i++)
			{
				swappers[i].Delete();
			}
		}
	}
}
