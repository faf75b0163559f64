using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The dungeon panel of a battle: the dungeon's name, which of its scenes the team is in, the time the battle has
	// run, and the notice that a mystic chest stands in this scene.
	public class DungeonInterfaceView : View
	{
		public UILabel lbStage;
		public UILabel lbScene;
		public UILabel lbTime;
		public GameObject mysticChestNotice;

		internal void Init()
		{
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			if (lbStage != null && dungeon != null)
				lbStage.text = Utils.GetMapName(dungeon.mapID) + " " + Localization.Get(dungeon.name);
			UpdateScene();
			ShowMysticChest(false);
		}

		internal void UpdateScene()
		{
			DungeonData dungeonData = Service.Get<DungeonData>();
			if (lbScene != null && dungeonData.scenes != null)
				lbScene.text = (dungeonData.CurrentScenes + 1) + "/" + dungeonData.scenes.Length;
		}

		internal void ShowMysticChest(bool show)
		{
			if (mysticChestNotice != null)
				NGUITools.SetActive(mysticChestNotice, show);
		}

		void Update()
		{
			if (lbTime == null || Service.Get<GameModeData>().RuleSystem == null)
				return;
			int seconds = (int)(Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false) * Service.Get<ConfigManager>().GetConstantConfig().frameDefaultDeltaTime);
			lbTime.text = (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
		}
	}
}
