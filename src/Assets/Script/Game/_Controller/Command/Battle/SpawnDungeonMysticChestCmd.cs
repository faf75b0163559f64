using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.datamanager;
using rot.net.model;
using rot.utils;
using UnityEngine;

namespace rot.command
{
	// The mystic chests of the scene just entered stand on the scene's mystic chest cells (one chest a cell). Breaking
	// one drops its reward (NormalSceneRuleSystem.OnDestroyChest). The battle's chests are kept on the blackboard
	// ("MysticChests") so the battle's end can tell whether one was opened.
	public class SpawnDungeonMysticChestCmd : strange.extensions.command.impl.Command
	{
		// The chest model's id in the hero config.
		public const int MYSTIC_CHEST_HERO_ID = 9001;
		public const float MYSTIC_CHEST_DURATION = 30f;

		public override void Execute()
		{
			MysticChestDataManager chests = Service.Get<MysticChestDataManager>();
			ItemInfo[] rewards = chests.GetChests();
			int[] scenes = chests.GetSpawnScenes();
			if (rewards == null || scenes == null)
				return;

			int currentScene = Service.Get<DungeonData>().CurrentScenes;
			List<CellPos> cells = FindChestCells();
			int used = 0;
			for (int i = 0; i < rewards.Length && i < scenes.Length; i++)
			{
				if (scenes[i] != currentScene || used >= cells.Count)
					continue;
				Spawn(i, rewards[i], Tools.CellPosToVector3(cells[used++]));
			}

			if (used > 0)
				Service.Get<SignalManager>().showMysticChestSignal.Dispatch(true);
		}

		private List<CellPos> FindChestCells()
		{
			List<CellPos> cells = new List<CellPos>();
			MapData mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			if (mapData == null || mapData.mapBoard == null)
				return cells;
			for (int x = 0; x < mapData.lengthX; x++)
			{
				for (int z = 0; z < mapData.lengthZ; z++)
				{
					MapCellData cell = mapData.mapBoard[x, z];
					if (cell != null && cell.TriggerType == CellTriggerType.MYSTIC_CHEST)
						cells.Add(new CellPos(x, z));
				}
			}
			return cells;
		}

		private void Spawn(int id, ItemInfo reward, Vector3 position)
		{
			HeroData chestHero = new HeroData(MYSTIC_CHEST_HERO_ID);
			Entity chest = Service.Get<EntityWorld>().CreateEntityFromTemplate(ChestTemplate.Name,
				new BaseHeroTemplateArgs(chestHero, chestHero.GeTotalAbilities(), position, null, HpBarType.SMALL));
			ChestComponent component = chest.GetComponent<ChestComponent>();
			component.type = ChestComponent.Type.Mystic;
			component.SetData(id, reward, MYSTIC_CHEST_DURATION);

			List<Entity> spawned = EntitySystem.BlackBoard.GetEntry<List<Entity>>(InitDungeonMysticChestCmd.BLACKBOARD_KEY);
			if (spawned != null)
				spawned.Add(chest);
		}
	}
}
