using System.Collections.Generic;
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.net.model;
using rot.utils;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
	// A defense mode wave brings a chest the server filled: it stands on one of the map's chest cells (the chest's id
	// picks the cell) until it is broken, which drops its item (NormalSceneRuleSystem.OnDestroyChest).
	public class SpawnDestructibleChestCmd : Command
	{
		[Inject]
		public int chestId { get; set; }

		[Inject]
		public ItemInfo item { get; set; }

		public override void Execute()
		{
			List<CellPos> cells = FindChestCells();
			Vector3 position = cells.Count > 0 ? Tools.CellPosToVector3(cells[System.Math.Abs(chestId) % cells.Count]) : LeaderPosition();
			HeroData chestHero = new HeroData(SpawnDungeonMysticChestCmd.MYSTIC_CHEST_HERO_ID);
			Entity chest = Service.Get<EntityWorld>().CreateEntityFromTemplate(ChestTemplate.Name,
				new BaseHeroTemplateArgs(chestHero, chestHero.GeTotalAbilities(), position, null, HpBarType.SMALL));
			ChestComponent component = chest.GetComponent<ChestComponent>();
			component.type = ChestComponent.Type.Normal;
			component.SetData(chestId, item, 0f);
		}

		private static List<CellPos> FindChestCells()
		{
			List<CellPos> cells = new List<CellPos>();
			MapData mapData = Artemis.System.EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			if (mapData == null || mapData.mapBoard == null)
			{
				return cells;
			}
			for (int x = 0; x < mapData.lengthX; x++)
			{
				for (int z = 0; z < mapData.lengthZ; z++)
				{
					MapCellData cell = mapData.mapBoard[x, z];
					if (cell != null && cell.TriggerType == CellTriggerType.MYSTIC_CHEST)
					{
						cells.Add(new CellPos(x, z));
					}
				}
			}
			return cells;
		}

		private static Vector3 LeaderPosition()
		{
			Entity leader = Artemis.System.EntitySystem.BlackBoard.GetEntry<Entity>("MainCharacter");
			return leader != null ? leader.GetComponent<TransformComponent>().absolutePos : Vector3.zero;
		}
	}
}
