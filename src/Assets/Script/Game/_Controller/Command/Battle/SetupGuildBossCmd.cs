using System.Collections;
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.main.systems;

namespace rot.command
{
	// The guild boss comes at once, before the fight starts (its timed spawn and the spawning are forced, so the start
	// camera finds it) and, once it stands, keeps the hp the guild left it (CacheServerRequestData); its full hp is kept
	// for the damage shown.
	public class SetupGuildBossCmd : strange.extensions.command.impl.Command
	{
		[Inject]
		public CacheServerRequestData cache { get; set; }

		public override void Execute()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			GuildDungeonSpawnSystem spawns = world.SystemManager.GetSystem<GuildDungeonSpawnSystem>();
			if (spawns != null)
				spawns.ForceStart();
			SpawnMonsterSystem spawner = world.SystemManager.GetSystem<SpawnMonsterSystem>();
			if (spawner != null)
				spawner.ForceStart();
			RotCoroutiner.StartCoroutine(WaitForBoss(world));
		}

		private IEnumerator WaitForBoss(EntityWorld world)
		{
			Entity boss = world.TagManager.GetEntity("b");
			while (boss == null)
			{
				yield return null;
				boss = world.TagManager.GetEntity("b");
			}

			HealthComponent health = boss.GetComponent<HealthComponent>();
			if (health == null)
				yield break;
			cache.SetMaxGuildBossHp(health.MaxHealth);
			float startHp = cache.GetStartGuildBossHp();
			if (startHp > 0 && startHp < health.MaxHealth)
				health.CurHealth = startHp;
		}
	}
}
