using Artemis;
using Artemis.Manager;
using rot.main.systems;

namespace rot.command.tutorial
{
	// The tutorial dungeon's systems: the dungeon's with the tutorial's rules, and the one that tells when the leader
	// reaches the cell the tutorial leads him to.
	public class InitTutorialDungeonSystemCmd : InitDungeonSystemCmd
	{
		public override void Execute()
		{
			base.Execute();
			EntityWorld world = nFury.Utils.Core.Service.Get<EntityWorld>();
			world.SystemManager.SetSystem(new TutorialLeaderCheckerSystem(true), GameLoopType.UPDATE, 30);
		}

		protected override NormalSceneRuleSystem CreateSceneRuleSystem()
		{
			return new TutorialSceneRuleSystem();
		}
	}
}
