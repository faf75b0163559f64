using drataTo.Utils.Core;

namespace rot.main.systems
{
	// The tutorial dungeon's rules: a dungeon's, where each spawned mob counts, and a scene cleared of them tells the
	// tutorial (TUT_DUNGEON_CLEAR_ENEMY).
	public class TutorialSceneRuleSystem : NormalSceneRuleSystem
	{
		public TutorialSceneRuleSystem() : base(true)
		{
		}

		protected override void OnEnemySpawn()
		{
			numberOfEnemy++;
		}

		protected override void ActivatePortal()
		{
			Service.Get<TutorialManager>().Dispatch(TutorialKey.TUT_DUNGEON_CLEAR_ENEMY);
		}
	}
}
