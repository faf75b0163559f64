using Artemis;
using Artemis.Manager;
using Artemis.System;
using drataTo.Utils.Core;
using rot;
using rot.main.ai;
using rot.main.components;
using rot.main.datamanager;
using rot.main.skill;
using rot.main.signals;
using rot.main.systems;
using rot.main.thenewskill;
using rot.effectEditor;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	public class BattleRulesTests
	{
		static EntityWorld NewBattle()
		{
			UnityEngine.Engine.Reset();
			var world = new EntityWorld(false, true, false);
			Service.Set(world);
			Service.Set(new GameStaticData { gameCurState = GameSceneState.Processing });
			Service.Set(new GameModeData());
			new SignalManager { focusSkillSignal = new FocusSkillSignal(), onApplyCCSignal = new OnApplyCCSignal(), onRemoveCCSignal = new OnRemoveCCSignal() }.Initialization();
			new ConfigManager(() => { });
			Engine.Run(100);
			new EffectPathManager(null);
			ScriptableObjectData.aiEditorTools = ScriptableObject.CreateInstance<AIEditorTools>();
			ScriptableObjectData.hudConfig = ScriptableObject.CreateInstance<global::utils.hudtext.HUDConfig>();
			var attackManager = new AttackManagerSystem(true);
			Service.Set(attackManager);
			world.SystemManager.SetSystem(attackManager, GameLoopType.UPDATE, 3);
			world.SystemManager.SetSystem(new SkillSystem(true), GameLoopType.UPDATE, 4);
			world.SystemManager.SetSystem(new DamageCalculationSystem(true), GameLoopType.UPDATE, 5);
			world.SystemManager.SetSystem(new StatusEffectSystem(true), GameLoopType.UPDATE, 12);
			world.SystemManager.SetSystem(new EventManagerSystem(), GameLoopType.UPDATE, 15);
			world.SetEntityTemplate("Mob", new MonsterTemplate());
			world.SetEntityTemplate("Leader", new LeaderTemplate());
			return world;
		}

		static Entity Mob(EntityWorld world, float x, float z, double hp = 1000)
		{
			var abilities = new EntityAbilities { maxHp = hp, atkPW = 50, atkRange = 5 };
			return world.CreateEntityFromTemplate("Mob", new BaseHeroTemplateArgs(new HeroData(101), abilities, new Vector3(x, 0f, z), null));
		}

		static readonly EntityAbilities LeaderAbilities = new EntityAbilities { maxHp = 1000, atkPW = 100, skillMulBonus = 100, atkRange = 1.5 };

		static Entity Leader(EntityWorld world, float x = 0f, float z = 0f)
		{
			return world.CreateEntityFromTemplate("Leader", new BaseHeroTemplateArgs(new HeroData(101), LeaderAbilities, new Vector3(x, 0f, z), null));
		}

		// made as TheNewPassiveComponent makes a skill class: (caster, the caster's abilities, its effect data, no bonus
		// effect); skill power 2 deals twice the attack power, the strike comes on frame 3 of the effect data
		// (a routine registers itself with the SkillSystem)
		static void Pulverize(Entity caster)
		{
			var data = new GameObject("skill").AddComponent<SkillEffectData3>();
			data.skillPower = 2f;
			data.frameEventCallback = new System.Collections.Generic.List<int> { 3 };
			new PulverizeSkill(caster, LeaderAbilities, data, null);
		}

		// PulverizeSkill strikes a circle of radius 3 whose centre lies 3 ahead of the caster, on the caster's enemies only.
		[Fact]
		public void AnActiveSkillDealsItsDamageToTheEnemiesInsideItsArea()
		{
			EntityWorld world = NewBattle();
			Entity leader = Leader(world);
			Entity inFront = Mob(world, 0f, 3f), atTheEdge = Mob(world, 2f, 4.5f), behind = Mob(world, 0f, -2f), aside = Mob(world, 6.5f, 3f);

			Pulverize(leader);
			world.Update(0.05f);
			Assert.Equal(1000f, inFront.GetComponent<HealthComponent>().CurHealth);
			world.Update(0.05f);
			world.Update(0.05f);

			Assert.Equal(800f, inFront.GetComponent<HealthComponent>().CurHealth, 0);
			Assert.Equal(800f, atTheEdge.GetComponent<HealthComponent>().CurHealth, 0);
			Assert.Equal(1000f, behind.GetComponent<HealthComponent>().CurHealth);
			Assert.Equal(1000f, aside.GetComponent<HealthComponent>().CurHealth);
			Assert.Equal(1000f, leader.GetComponent<HealthComponent>().CurHealth);
		}

		// A monster brought to 0 leaves its group at once (no longer a target), loses its running CCs, and its body
		// is deleted once it has rotted (5.3 s).
		[Fact]
		public void AMonsterKilledBySkillDamageLeavesTheFightAndItsBodyIsRemoved()
		{
			EntityWorld world = NewBattle();
			Entity leader = Leader(world), mob = Mob(world, 0f, 3f, 150);
			new AttackPowerDownSkill(leader, mob, 0.3f, 10f);

			Pulverize(leader);
			world.Update(0.1f);
			world.Update(0.1f);
			Assert.Equal(0f, mob.GetComponent<HealthComponent>().CurHealth);
			Assert.Equal("y", mob.Group);
			Assert.Equal(0, world.GroupManager.GetEntities("e").Count);
			Assert.Equal(50f, mob.GetComponent<AttackComponent>().AttackPower, 3);

			for (int i = 0; i < 50; i++)
				world.Update(0.1f);
			Assert.False(mob.DeletingState);
			for (int i = 0; i < 5; i++)
				world.Update(0.1f);
			Assert.Null(world.GetEntity(mob.Id));
		}

		// A curse lowers the attack power for its duration; a second one while it runs stacks onto it (half strength,
		// the longer duration) and everything is given back when it runs out.
		[Fact]
		public void AStatusEffectStacksAndIsUndoneWhenItRunsOut()
		{
			EntityWorld world = NewBattle();
			Entity leader = Leader(world), mob = Mob(world, 0f, 3f);
			AttackComponent attack = mob.GetComponent<AttackComponent>();

			new AttackPowerDownSkill(leader, mob, 0.3f, 1f);
			Assert.Equal(35f, attack.AttackPower, 3);
			world.Update(0.5f);
			new AttackPowerDownSkill(leader, mob, 0.3f, 1f);
			Assert.Equal(27.5f, attack.AttackPower, 3);
			world.Update(0.6f);
			Assert.Equal(27.5f, attack.AttackPower, 3);
			Assert.Single(attack.activeCCList, cc => cc.IsActive);

			world.Update(0.5f);
			Assert.Equal(50f, attack.AttackPower, 3);
		}

		// An attack input queued for the leader (as the attack button sends it) starts its normal attack: the blow lands on
		// the enemy in front of it once its hit time has passed (its attack power, give or take 2%), once per input; while no
		// input is queued nothing is struck.
		[Fact]
		public void ALeadersAttackInputStrikesTheEnemyInFrontOfIt()
		{
			EntityWorld world = NewBattle();
			var input = new UniversalInputSystem();
			world.SystemManager.SetSystem(input, GameLoopType.UPDATE, 2);
			Entity leader = world.CreateEntityFromTemplate("Leader", new BaseHeroTemplateArgs(new HeroData(101),
				new EntityAbilities { maxHp = 1000, atkPW = 100, atkSPD = 1, atkRange = 1.5 }, Vector3.zero, null));
			HealthComponent mob = Mob(world, 0f, 1.5f).GetComponent<HealthComponent>();

			for (int i = 0; i < 10; i++)
				world.Update(0.1f);
			Assert.Equal(1000f, mob.CurHealth);

			input.Callback(rot.utils.ActionType.INPUT_ATTACK, leader.Id);
			for (int i = 0; i < 10; i++)
				world.Update(0.1f);
			Assert.InRange(mob.CurHealth, 898f, 902f);
		}

		static EntityWorld NewAIBattle(MapData map)
		{
			EntityWorld world = NewBattle();
			EntitySystem.BlackBoard.SetEntry("MapData", map);
			world.SystemManager.SetSystem(new UniversalInputSystem(), GameLoopType.UPDATE, 2);
			world.SystemManager.SetSystem(new NewMonsterAISystem(true), GameLoopType.UPDATE, 9);
			return world;
		}

		// A dungeon monster sees 8 around it: it goes for the nearest living enemy, walks to it, and queues an attack once
		// within its blow's reach (2.4, whatever range its config gives: 5 here, as the skeleton's), one at a time however
		// long it stands there; a taunted (marked) enemy draws it first.
		[Fact]
		public void AMonsterAimsAtTheNearestLivingEnemyOrATauntedOneAndAttacksInRange()
		{
			EntityWorld world = NewAIBattle(new MapData(40, 40));
			Entity mob = Mob(world, 10f, 10f);
			Entity dead = Leader(world, 11.5f, 10f), near = Leader(world, 14f, 10f), taunting = Leader(world, 10f, 17f);
			dead.GetComponent<HealthComponent>().CurHealth = 0f;
			var ai = mob.GetComponent<NewMonsterAIComponent>();
			AttackComponent attack = mob.GetComponent<AttackComponent>();

			world.Update(0.1f);
			Assert.Equal(near.Id, ai.Target);
			Assert.Equal(AIState.MOVE_DIRECTION, ai.CurState);
			Assert.Empty(attack.inputQueue);

			Service.Get<AttackManagerSystem>().UpdateMarkedTarget(taunting, true);
			world.Update(0.3f);
			Assert.Equal(taunting.Id, ai.Target);

			Service.Get<AttackManagerSystem>().UpdateMarkedTarget(taunting, false);
			near.GetComponent<TransformComponent>().absolutePos = new Vector3(11f, 0f, 10f);
			world.Update(0.3f);
			Assert.Equal(near.Id, ai.Target);
			Assert.Equal(AIState.ATTACK, ai.CurState);
			Assert.Contains(attack.inputQueue, input => input.Key == (int)rot.utils.ActionType.INPUT_ATTACK_COMBO_ALL);
			for (int i = 0; i < 10; i++)
				world.Update(0.03f);
			Assert.Single(attack.inputQueue);
		}

		// With an obstacle in the next cells the monster asks for a path to its target (cells are 0.5 wide) instead of walking straight.
		[Fact]
		public void AMonsterNextToAnObstacleAsksForAPathToItsTarget()
		{
			var map = new MapData(40, 40);
			map.mapBoard[21, 20].SetCellType(rot.utils.MapCellType.OBSTACLE);
			EntityWorld world = NewAIBattle(map);
			Entity mob = Mob(world, 10f, 10f);
			Leader(world, 14f, 10f);

			world.Update(0.1f);
			Assert.Equal(AIState.MOVE_PATH, mob.GetComponent<NewMonsterAIComponent>().CurState);
			Assert.Single(mob.GetComponent<MovementComponent>().movingRequestQueue, request => request.HasGoal && request.Goal == new Vector2(14f, 10f));
		}
	}
}
