using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;

namespace rot.command.defense
{
	// Defense mode's scene: as a dungeon scene, and the portal the team defends (tag "p") stands on the map's portal cell.
	// The portal is the dungeon's boss hero: its id names the portal's skills in the defense config.
	public class InitDefeseBattleSceneCmd : ChangeBattleSceneCmd
	{
		public override void Execute()
		{
			base.Execute();

			EntityWorld world = Service.Get<EntityWorld>();
			if (world.TagManager.GetEntity("p") != null)
				return;

			MapData mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			Vector3 position = Tools.CellPosToVector3(mapData.portalPos != null ? mapData.portalPos : mapData.heroSpawnPos);
			HeroData portal = new HeroData(Service.Get<DungeonData>().CurrentDungeon.bossID);

			if (ObjectPool.IsPooled(portal.HeroModelData.assetName))
			{
				CreatePortal(world, portal, position);
				return;
			}

			Retain();
			Utils.LoadInGameModel(portal, (asset, cookie) =>
			{
				ObjectPool.CreatePool(portal.HeroModelData.assetName, asset as GameObject, 1);
				CreatePortal(world, portal, position);
				Release();
			});
		}

		private void CreatePortal(EntityWorld world, HeroData portal, Vector3 position)
		{
			world.CreateEntityFromTemplate(PortalTemplate.Name,
				new BaseHeroTemplateArgs(portal, portal.GeTotalAbilities(), position, null, HpBarType.MEDIUM));
		}
	}
}
