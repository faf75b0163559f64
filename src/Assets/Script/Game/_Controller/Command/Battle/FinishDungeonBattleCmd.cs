using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.components;
using rot.net.model;

namespace rot.command
{
	// A dungeon battle is over (won, or lost and not revived): the server is told the result, the gold gathered, the exp
	// the dungeon gives on a win, the battle's frames and whether a mystic chest was broken. An elite dungeon ends as such.
	public class FinishDungeonBattleCmd : strange.extensions.command.impl.Command
	{
		[Inject]
		public bool win { get; set; }

		public override void Execute()
		{
			GameStaticData gameStaticData = Service.Get<GameStaticData>();
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			int frames = Service.Get<GameModeData>().RuleSystem != null ? Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(true) : 0;

			SendScenarioBattleEndObject end = new SendScenarioBattleEndObject(win, CollectedGold(),
				win ? dungeon.userExp : 0, win ? dungeon.heroExp : 0, gameStaticData.battleID, frames, MysticChestOpened());

			if (dungeon.mode == DungeonMode.ELITE)
				Service.Get<SignalManager>().sendScenarioEliteBattleEndSignal.Dispatch(end);
			else
				Service.Get<SignalManager>().sendScenarioBattleEndSignal.Dispatch(end);
		}

		private static int CollectedGold()
		{
			TemporaryCollectedRewardData collected = Service.Get<TemporaryCollectedRewardData>();
			if (collected == null)
				return 0;
			int gold = 0;
			ItemInfo[] items = collected.GetCollectedRewards();
			for (int i = 0; items != null && i < items.Length; i++)
			{
				if (items[i] != null && items[i].type == ItemInfo.Type.Gold)
					gold += items[i].quantity;
			}
			return gold;
		}

		private static bool MysticChestOpened()
		{
			List<Entity> chests = EntitySystem.BlackBoard.GetEntry<List<Entity>>(InitDungeonMysticChestCmd.BLACKBOARD_KEY);
			for (int i = 0; chests != null && i < chests.Count; i++)
			{
				Entity chest = chests[i];
				if (chest == null || chest.DeletingState)
					return true;
				HealthComponent health = chest.GetComponent<HealthComponent>();
				if (health != null && health.CurHealth <= 0)
					return true;
			}
			return false;
		}
	}
}
