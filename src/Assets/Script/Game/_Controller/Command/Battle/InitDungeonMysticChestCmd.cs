using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net.model;
using rot.utils;

namespace rot.command
{
	// The mystic chests the server gave this battle (ScenarioBattleStartCommand) each get the scene they appear in,
	// drawn with the battle's seeded random among the dungeon's scenes; the list of the battle's chest entities starts empty.
	public class InitDungeonMysticChestCmd : strange.extensions.command.impl.Command
	{
		public const string BLACKBOARD_KEY = "MysticChests";

		public override void Execute()
		{
			EntitySystem.BlackBoard.SetEntry(BLACKBOARD_KEY, new List<Entity>());

			MysticChestDataManager chests = Service.Get<MysticChestDataManager>();
			ItemInfo[] rewards = chests.GetChests();
			DungeonData dungeonData = Service.Get<DungeonData>();
			int sceneCount = dungeonData.scenes != null ? dungeonData.scenes.Length : 0;

			if (rewards == null || rewards.Length == 0 || sceneCount == 0)
			{
				chests.SetSpawnScenes(new int[0]);
				return;
			}

			int[] scenes = new int[rewards.Length];
			for (int i = 0; i < scenes.Length; i++)
			{
				scenes[i] = Tools.Random.Range(0, sceneCount);
			}
			chests.SetSpawnScenes(scenes);
		}
	}
}
