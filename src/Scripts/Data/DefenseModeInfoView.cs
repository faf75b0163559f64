/*
 * Info panel for the selected defense-mode difficulty. On each difficulty change it shows the map
 * sprite for that difficulty and the localized information, notice and recommended-skill texts. It
 * fills a fixed pool of monster views from the difficulty's spawn list. Each chest view gets that
 * wave's rewards with duplicates removed, and chests with no rewards are hidden.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.dailyboss;
using rot.main.datamanager;
using rot.net;
using UnityEngine;

namespace rot.main.defense {
    public class DefenseModeInfoView : AbsDefenseModeView {
        public UISprite sp_map;
        public UILabel lb_notice;
        public UILabel lb_info;
        public UILabel lb_recommendSkill;
        public UITable table_monster;
        public UITable table_chest;

        private DefenseModeChestView[] chestViews;
        private DefenseModeMonsterView[] monsterViews;

        protected override void Awake() {
            base.Awake();
            // Passing true also collects inactive views, so views hidden earlier can be shown
            // again later.
            monsterViews = table_monster.GetComponentsInChildren<DefenseModeMonsterView>(true);
            chestViews = table_chest.GetComponentsInChildren<DefenseModeChestView>(true);
        }

        protected override void OnChangeDifficulty(DefenseModeDifficulty difficulty) {
            DefenseModeDifficultyConfig config = Service.Get<DefenseModeDataManager>().GetDefenseModeDifficultyConfig(difficulty);
            // The sprite name ends in the difficulty's numeric value; a value of 2 gives dm_map_2.
            sp_map.spriteName = "dm_map_" + (int)curDifficulty;
            lb_info.text = Localization.Get(config.informationLocalizeKey);
            lb_notice.text = Localization.Get(config.noticeLocalizeKey);
            lb_recommendSkill.text = Localization.Get(config.skillRecommendedLocalizeKey);
            InitMonster();
            InitReward();
        }

        private void InitMonster() {
            List<MobSpawnInfo> list = Service.Get<DefenseModeDataManager>().GetMobSpawnConfigs(curDifficulty);
            // Monster views beyond the spawn list's length are hidden.
            for (int i = 0; i < monsterViews.Length; i++) {
                if (i < list.Count) {
                    monsterViews[i].Show(list[i].id);
                }
                else {
                    monsterViews[i].Hide();
                }
            }
            table_monster.Reposition();
        }

        private void InitReward() {
            for (int i = 0; i < chestViews.Length; i++) {
                // Each chest view's own wave field picks which rewards it gets.
                List<DefenseModeChestRewardConfig> originList = Service.Get<DefenseModeDataManager>().GetListRewardAvailableWithDifficultyAndWave(curDifficulty, chestViews[i].wave);
                List<DefenseModeChestRewardConfig> collapse = Collapse(originList);
                if (collapse.Count > 0) {
                    chestViews[i].Show(collapse);
                }
                else {
                    chestViews[i].Hide();
                }
            }
        }

        private List<DefenseModeChestRewardConfig> Collapse(List<DefenseModeChestRewardConfig> original) {
            List<DefenseModeChestRewardConfig> result = new List<DefenseModeChestRewardConfig>();
            for (int i = 0; i < original.Count; i++) {
                // The first occurrence of each reward is kept; for example, two gold rewards of
                // 100 collapse to one, while gold 100 and gold 200 both stay.
                if (!HasSameReward(original[i], result)) {
                    result.Add(original[i]);
                }
            }
            return result;
        }

        private bool IsSameReward(DefenseModeChestRewardConfig a, DefenseModeChestRewardConfig b) {
            // The raw type strings must match exactly before the lowercase switch; a type not
            // listed below never counts as a duplicate.
            if (a.type == b.type) {
                switch (a.type.ToLower()) {
                    case ("gold"):
                    case ("gem"):
                        return a.quantity == b.quantity;
                    case ("equipment"):
                    case ("hero"):
                    case ("randomcoupon"):
                    case ("randomequipment"):
                        return a.configId == b.configId;

                }
            }
            return false;
        }
        private bool HasSameReward(DefenseModeChestRewardConfig a, List<DefenseModeChestRewardConfig> list) {
            for (int i = 0; i < list.Count; i++) {
                if (IsSameReward(list[i], a)) {
                    return true;
                }
            }
            return false;
        }
    }
}
