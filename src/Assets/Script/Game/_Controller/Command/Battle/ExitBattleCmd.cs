using Artemis.System;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.systems;
using UnityEngine;

namespace rot.command
{
	// Leaving a battle: the battle is over, time runs again, the battle's map view goes, and the next battle starts from
	// its dungeon's first scene with no mystic chest left from this one (the world, the field and the switch mate are
	// cleared by the commands bound beside this one).
	public class ExitBattleCmd : strange.extensions.command.impl.Command
	{
		public override void Execute()
		{
			GameStaticData gameStaticData = Service.Get<GameStaticData>();
			gameStaticData.gameCurState = GameSceneState.End;
			Time.timeScale = 1f;

			BattleEnvironmentView battleView = EntitySystem.BlackBoard.GetEntry<BattleEnvironmentView>("BattleEnvironmentView");
			if (battleView != null)
			{
				battleView.Clear();
				Object.Destroy(battleView.gameObject);
				EntitySystem.BlackBoard.RemoveEntry("BattleEnvironmentView");
			}

			DungeonData dungeonData = Service.Get<DungeonData>();
			if (dungeonData != null)
				dungeonData.CurrentScenes = -1;

			MysticChestDataManager chests = Service.Get<MysticChestDataManager>();
			if (chests != null)
				chests.Reset();
		}
	}
}
