/*
 * Shows star progress for one map and difficulty pair: a bar, the star count, a completed label
 * and the chest slots. mapId and difficulty are the shared state. ChangeMapRegion,
 * ChangeMapDifficulty and MoveToMapWithDungeonId each set it and then call UpdateData. UpdateData
 * first reads mapStar and then uses it for the bar, so that order must stay. The view is shown
 * only in NORMAL scenario mode.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.main.starchest
{
    public class MapStarProgressView : View
    {
        public UIProgressBar bar;
		public UILabel lb_star;
		public UILabel lb_completed;
		private StarChestView[] chest;
        private DungeonMode mode;

        private int mapStar;
        private int mapId = 1;
        private MapDifficulty difficulty = MapDifficulty.NORMAL;
        void Awake() {
			// The chest slots are found once among the children, so their number is fixed.
			chest = GetComponentsInChildren<StarChestView>();
        }

        public void Init() {
            var manager = Service.Get<StarChestDataManager>();
            var info = Service.Get<DungeonData>().CurrentDungeon;

            // Defaults to NORMAL when there is no current dungeon. The highest unlocked NORMAL
            // scenario then supplies the dungeon.
            var mode = DungeonMode.NORMAL;
            if (info != null) {
                mode = info.mode;
            }

            if (info == null) {
                var progress = Service.Get<WorldMapData>().GetHighestUnlockedScenario(mode);
                info = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(progress.scenarioId);
            }

            // ChangeMapRegion refreshes with the new map and the old difficulty, and then
            // ChangeMapDifficulty refreshes again with both values.
            ChangeScenarioMode(info.mode);
            ChangeMapRegion(manager.GetMapId(info.id));
			ChangeMapDifficulty(manager.GetMapDifficulty(info.id));
        }

		public void UpdateData()
		{
			UpdateMapStar();
			UpdateProgress();
			InitChest();
		}

		private void InitChest()
		{
			var chests = Service.Get<StarChestDataManager>().GetMapChestInfos(mapId, difficulty);
			// Slot i shows chest i. With three slots and two chests, the third slot is hidden.
			for (var i = 0; i < chest.Length; i++) {
				if (i < chests.Count) {
					var status = Service.Get<StarChestDataManager>().GetChestStatus(chests[i]);
					chest[i].Show(chests[i], status);
				} else {
					chest[i].Hide();
				}
			}
		}

        private void UpdateProgress() {
			var maxStar = Service.Get<StarChestDataManager>().MaxMapStar(mapId, difficulty);
			// With 12 of 36 stars the bar is at about 0.333.
			bar.value = (float)mapStar / (float)maxStar;
			lb_star.text = mapStar.ToString();
			// The completed text appears only once every chest in this map and difficulty has been
			// claimed.
			lb_completed.text = Service.Get<StarChestDataManager>().HasClaimAllChestInMap(mapId, difficulty) ? LocalizationText.SCENARIO_STAR_CHEST_COMPLETED : string.Empty;
        }

        public void MoveToMapWithDungeonId(int dungeonId) {
			this.mapId = Service.Get<StarChestDataManager>().GetMapId(dungeonId);
			this.difficulty = Service.Get<StarChestDataManager>().GetMapDifficulty(dungeonId);
            UpdateData();
        }

        public void ChangeScenarioMode(DungeonMode mode) {
            // Any mode other than NORMAL hides the whole view.
            if (mode == DungeonMode.NORMAL) {
                NGUITools.SetActive(gameObject, true);
            } else {
                NGUITools.SetActive(gameObject, false);
            }
        }

        public void ChangeMapDifficulty(MapDifficulty difficulty) {
            this.difficulty = difficulty;
            UpdateData();
        }

        public void ChangeMapRegion(int mapId) {
            this.mapId = mapId;
            UpdateData();
        }

        private void UpdateMapStar() {
			mapStar = Service.Get<StarChestDataManager>().GetMapStar(mapId, difficulty);
        }
    }
}
