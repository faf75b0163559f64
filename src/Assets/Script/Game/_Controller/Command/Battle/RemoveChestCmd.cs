using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using strange.extensions.command.impl;

namespace rot.command
{
	// A chest left unbroken (its time is up, or the wave ended) leaves the battle without dropping its item.
	public class RemoveChestCmd : Command
	{
		[Inject]
		public int chestId { get; set; }

		public override void Execute()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			for (int i = 0; i < world.EntityManager.ActiveEntities.Count; i++)
			{
				Entity entity = world.EntityManager.ActiveEntities.Get(i);
				if (entity != null && entity.HasComponent<ChestComponent>() && entity.GetComponent<ChestComponent>().id == chestId)
				{
					entity.Delete();
					return;
				}
			}
		}
	}
}
