using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using strange.extensions.command.impl;

namespace rot.command
{
	// The final boss of a tower stands up with the wounds it kept from the last try.
	public class SetupFinalBossCmd : Command
	{
		[Inject]
		public Entity boss { get; set; }

		[Inject]
		public int towerId { get; set; }

		public override void Execute()
		{
			int hp = Service.Get<TowerOfDevilsManager>().GetTowerFinalBoss(towerId).currentHp;
			if (boss == null || hp <= 0 || !boss.HasComponent<HealthComponent>())
			{
				return;
			}
			HealthComponent health = boss.GetComponent<HealthComponent>();
			health.CurHealth = System.Math.Min(hp, health.MaxHealth);
		}
	}
}
