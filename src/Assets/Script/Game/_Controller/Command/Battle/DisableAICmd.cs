using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.ai;

namespace rot.command
{
	// Stops (true) or resumes (false) every AI of the battle: the leader's, the members', the mobs' and the arena teams'.
	public class DisableAICmd : strange.extensions.command.impl.Command
	{
		[Inject]
		public bool disable { get; set; }

		public override void Execute()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			if (world == null)
				return;
			SetEnabled(world.SystemManager.GetSystem<LeaderAISystem>());
			SetEnabled(world.SystemManager.GetSystem<MemberAISystem>());
			SetEnabled(world.SystemManager.GetSystem<NewMonsterAISystem>());
			SetEnabled(world.SystemManager.GetSystem<ArenaAISystem>());
		}

		private void SetEnabled(EntitySystem system)
		{
			if (system != null)
				system.IsEnabled = !disable;
		}
	}
}
