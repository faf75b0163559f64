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

		[Fact]
		public void TwoAgentsHeadingAtEachOtherPassWithoutOverlapAndReachTheirGoals()
		{
			RVO.ISimulator sim = RVO.Simulator.Instance;
			sim.Clear();
			sim.Initialization(null);
			var goals = new[] { new RVO.Vector2(4f, 0f), new RVO.Vector2(-4f, 0f) };
			sim.addAgent(new RVO.Vector2(-4f, 0f));
			sim.addAgent(new RVO.Vector2(4f, 0.01f));
			float closest = float.MaxValue;
			for (int step = 0; step < 200; step++)
			{
				for (int i = 0; i < 2; i++)
				{
					RVO.Agent agent = sim.agents_[i];
					RVO.Vector2 toGoal = goals[i] - agent.position_;
					float length = (float)System.Math.Sqrt(toGoal * toGoal);
					agent.prefVelocity_ = length > agent.maxSpeed_ ? toGoal * (agent.maxSpeed_ / length) : toGoal;
				}
				sim.doStep(0.05f);
				RVO.Vector2 gap = sim.agents_[0].position_ - sim.agents_[1].position_;
				closest = System.Math.Min(closest, (float)System.Math.Sqrt(gap * gap));
			}
			Assert.True(closest >= 0.75f, "agents overlapped: " + closest);
			for (int i = 0; i < 2; i++)
			{
				RVO.Vector2 left = goals[i] - sim.agents_[i].position_;
				Assert.True(left * left < 0.01f);
			}
		}
	}
}
