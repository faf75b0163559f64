using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.utils;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
	// A boss's skill calls up a subordinate: the mob stands where the skill puts it (its model loaded first when it is
	// not pooled yet), with the spawn effect, and the battle's rules count it as one more enemy.
	public class SummonSubordinateMobCmd : Command
	{
		[Inject]
		public MonsterData monsterData { get; set; }

		[Inject]
		public EntityAbilities abilities { get; set; }

		[Inject]
		public Vector3 position { get; set; }

		public override void Execute()
		{
			if (ObjectPool.IsPooled(monsterData.HeroModelData.assetName))
			{
				Summon();
			}
			else
			{
				Retain();
				drataTo.Assets.AssetSuccessDelegate onLoaded = delegate(object asset, object cookie) {
					ObjectPool.CreatePool(monsterData.HeroModelData.assetName, asset as GameObject, 1);
					Summon();
					Release();
				};
				Utils.LoadInGameModel(monsterData, onLoaded);
			}
		}

		private void Summon()
		{
			Entity entity = Service.Get<EntityWorld>().CreateEntityFromTemplate("Mob",
				new BaseHeroTemplateArgs(monsterData, abilities, position, null, HpBarType.SMALL));
			string effPath = entity.HasComponent<HealthComponent>() ? entity.GetComponent<HealthComponent>().spawnEffectPath : string.Empty;
			if (string.IsNullOrEmpty(effPath))
			{
				effPath = Service.Get<EffectPathManager>().MobSpawnEffect;
			}
			ObjectPool.SpawnEffect(effPath, entity.GetComponent<TransformComponent>().absolutePosWorldView, Quaternion.identity);
			Service.Get<SignalManager>().onSummonSubordinateMonsterSignal.Dispatch(entity);
		}
	}
}
