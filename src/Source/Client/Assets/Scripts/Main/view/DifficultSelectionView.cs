using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The world map's difficulty buttons (normal, hard, hell, in that order): a difficulty opens once one of its
	// dungeons is open; choosing it shows the regions of that difficulty.
	public class DifficultSelectionView : View
	{
		public GameObject[] btn_difficults;
		public UISprite[] sp_difficults;
		public GameObject[] wg_locks;

		private MapDifficulty curDifficulty = MapDifficulty.NORMAL;

		protected override void Awake()
		{
			base.Awake();
			for (int i = 0; i < btn_difficults.Length; i++)
			{
				MapDifficulty difficulty = (MapDifficulty)(i + 1);
				UIEventListener.Get(btn_difficults[i]).onClick += delegate(GameObject o) {
					Choose(difficulty);
				};
			}
		}

		public void Init()
		{
			Refresh();
		}

		public void ChangeDifficulty(MapDifficulty difficulty)
		{
			curDifficulty = difficulty;
			Refresh();
			WorldRegionView region = NGUITools.FindInParents<WorldRegionView>(gameObject);
			if (region != null)
			{
				region.SetRegions(Service.Get<GameStaticData>().dungeonMode, (int)difficulty);
				region.RefreshCurrentRegion();
			}
		}

		private void Refresh()
		{
			for (int i = 0; i < btn_difficults.Length; i++)
			{
				MapDifficulty difficulty = (MapDifficulty)(i + 1);
				if (i < wg_locks.Length)
				{
					NGUITools.SetActive(wg_locks[i], !IsUnlocked(difficulty));
				}
				if (i < sp_difficults.Length)
				{
					sp_difficults[i].spriteName = difficulty == curDifficulty ? "difficult_enable" : "difficult_disable";
				}
			}
		}

		private void Choose(MapDifficulty difficulty)
		{
			if (difficulty != curDifficulty && IsUnlocked(difficulty))
			{
				Service.Get<SignalManager>().changeScenarioMapDifficultySignal.Dispatch(difficulty);
			}
		}

		private static bool IsUnlocked(MapDifficulty difficulty)
		{
			if (difficulty == MapDifficulty.NORMAL)
			{
				return true;
			}
			DungeonConfig config = Service.Get<ConfigManager>().GetDungeonConfig();
			WorldMapData worldMap = Service.Get<WorldMapData>();
			DungeonMode mode = Service.Get<GameStaticData>().dungeonMode;
			for (int i = 0; i < worldMap.scenarioProgresses.Length; i++)
			{
				ScenarioProgress progress = worldMap.scenarioProgresses[i];
				DungeonInfo info = config.GetDungeon(progress.scenarioId);
				if (info != null && info.mode == mode && info.difficult == (int)difficulty && progress.IsUnlocked())
				{
					return true;
				}
			}
			return false;
		}
	}
}
