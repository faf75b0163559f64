using Artemis;
using Artemis.Manager;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.systems;
using Xunit;

namespace rot.Tests
{
	public class BattleSystemTests
	{
		[Fact]
		public void SkillCooldownSystemCountsCooldownsDownOnlyWhileTheBattleRuns()
		{
			var world = new EntityWorld(false, true, false);
			var scene = new GameStaticData { gameCurState = GameSceneState.Processing };
			Service.Set(scene);
			var cooldowns = new SkillCooldownManager();
			cooldowns.AddCooldown("a", 5f);
			cooldowns.AddCooldown("a", 1f);
			cooldowns.AddDelayCooldown("a", 1.5f);
			Service.Set(cooldowns);
			world.SystemManager.SetSystem(new SkillCooldownSystem(true), GameLoopType.UPDATE, 11);

			world.Update(2f);
			Assert.Equal(3f, cooldowns.GetCooldown("a", 0));
			Assert.Equal(0f, cooldowns.GetCooldown("a", 1));
			Assert.Equal(0f, cooldowns.GetDelayCd("a"));

			scene.gameCurState = GameSceneState.ChangeWave;
			world.Update(2f);
			Assert.Equal(3f, cooldowns.GetCooldown("a", 0));
		}
	}
}
