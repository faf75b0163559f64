using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;

namespace rot.command
{
	// The switch mate (a friend's or a hired hero) stands by for SwapHeroCmd: its entity "Swapper" is made hidden at the
	// spawn cell, and an empty "Backup" entity keeps the leader's parts while the mate fights.
	public class InitSwapperCmd : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			EntitySystem.BlackBoard.SetEntry<Entity>("Swapper", null);
			EntitySystem.BlackBoard.SetEntry<Entity>("Backup", null);

			SwitchMateDataManager mates = Service.Get<SwitchMateDataManager>();
			if (mates == null)
				return;
			SwitchMate mate = mates.GetSwitchMate(mates.GetCurrentSelectMate());
			if (mate == null)
				return;

			HeroData hero = new HeroData(mate.configHeroId, mate.heroLevel, mate.heroUpgradeLevel);
			MapData mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			Vector3 position = Tools.CellPosToVector3(mapData.heroSpawnPos);

			if (ObjectPool.IsPooled(hero.HeroModelData.assetName))
			{
				CreateSwapper(hero, position);
				return;
			}

			Retain();
			Utils.LoadInGameModel(hero, (asset, cookie) =>
			{
				ObjectPool.CreatePool(hero.HeroModelData.assetName, asset as GameObject, 1);
				CreateSwapper(hero, position);
				Release();
			});
		}

		private void CreateSwapper(HeroData hero, Vector3 position)
		{
			EntityWorld world = Service.Get<EntityWorld>();
			Entity swapper = world.CreateEntityFromTemplate("Swapper", new BaseHeroTemplateArgs(hero, hero.GeTotalAbilities(), position, null, HpBarType.MEDIUM));
			if (swapper.HasComponent<CharacterMediatorComponent>())
				swapper.GetComponent<CharacterMediatorComponent>().GetGameObject().SetActive(false);
			if (swapper.HasComponent<HUDMediatorComponent>())
				swapper.GetComponent<HUDMediatorComponent>().SetActive(false);

			EntitySystem.BlackBoard.SetEntry<Entity>("Swapper", swapper);
			EntitySystem.BlackBoard.SetEntry<Entity>("Backup", world.CreateEntity());
		}
	}
}
