/*
 * Button for one defense-mode difficulty, chosen by the difficulty field. Each difficulty change
 * rebuilds it: it shows either the lock or the enabled widget and highlights the background only
 * for the selected difficulty. Clicking the button dispatches the change-difficulty signal with
 * this button's difficulty.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.defense {
    public class DefenseModeDifficultyView : AbsDefenseModeView {
        public DefenseModeDifficulty difficulty;
        public UIWidget widget_enable;
        public UIWidget widget_lock;
        public UILabel lb_recommendPower;
        public UILabel lb_unlockLevel;
        public UILabel lb_name;
        public UISprite sp_bg;

        protected override void Awake() {
            base.Awake();
            UIEventListener.Get(sp_bg.gameObject).onClick += ClickDifficulty;
        }

        protected override void OnChangeDifficulty(DefenseModeDifficulty difficulty) {
            // The parameter is not passed on; Init reads the button's own difficulty field and the
            // base class's curDifficulty.
            Init();
        }

        private void Init() {
            // Both widgets are turned off first so that exactly one ends up active below.
            NGUITools.SetActive(widget_lock.gameObject, false);
            NGUITools.SetActive(widget_enable.gameObject, false);

            DefenseModeDataManager dataManager = Service.Get<DefenseModeDataManager>();
            DefenseModeDifficultyConfig config = dataManager.GetDefenseModeDifficultyConfig(difficulty);
            if (!IsUnLock()) {
                NGUITools.SetActive(widget_lock.gameObject, true);
                sp_bg.spriteName = "db_mode_bg_disable";
            }
            else {
                NGUITools.SetActive(widget_enable.gameObject, true);
                // Only the button whose difficulty equals the currently selected difficulty gets
                // the enabled background; locked buttons always get the disabled one.
                string bgName = difficulty == curDifficulty ? "db_mode_bg_enable" : "db_mode_bg_disable";
                sp_bg.spriteName = bgName;

            }
            // The labels are filled whether or not the difficulty is locked; the unlock text
            // formats the config's minimum user level into the localized lock message.
            lb_unlockLevel.text = Utils.ShowText(LabelType.ALL_UPPER, string.Format(Localization.Get("BATTLE_MENU_LOCK"), config.minUserLevel));
            lb_name.text = Localization.Get(config.nameLocalizeKey);
            lb_recommendPower.text = Utils.NumberFormat(config.powerRecommended);

        }

        private bool IsUnLock() {
            return Service.Get<DefenseModeDataManager>().IsUnLockDifficulty(difficulty);
        }

        private void ClickDifficulty(GameObject o) {
            Service.Get<SignalManager>().changeDefenseModeDifficultySignal.Dispatch(difficulty);
        }
    }
}
