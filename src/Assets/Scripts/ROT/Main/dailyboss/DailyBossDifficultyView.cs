using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.dailyboss
{
	// One difficulty of the chosen challenge (named after its dungeon): locked under its user level, lit while chosen;
	// tapping it chooses it.
	public class DailyBossDifficultyView : View
	{
		public DailyBossDifficulty difficulty;
		public UIWidget widget_enable;
		public UIWidget widget_lock;
		public UILabel lb_unlockLevel;
		public UILabel lb_name;
		public UISprite sp_bg;

		private DailyBossDifficulty curDifficulty;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(sp_bg.gameObject).onClick += ClickDifficulty;
		}

		public void ChangeMode(DailyBossMode mode)
		{
			Init();
		}

		public void ChangeDifficulty(DailyBossDifficulty selected)
		{
			curDifficulty = selected;
			Init();
		}

		private void Init()
		{
			DailyBossDataManager manager = Service.Get<DailyBossDataManager>();
			DailyBossDifficultyConfig config = manager.GetDailyBossDifficultyConfig(difficulty);
			bool unlock = IsUnLock(config);
			NGUITools.SetActive(widget_lock.gameObject, !unlock);
			NGUITools.SetActive(widget_enable.gameObject, unlock);
			sp_bg.spriteName = unlock && difficulty == curDifficulty ? "db_mode_bg_enable" : "db_mode_bg_disable";
			lb_unlockLevel.text = Utils.ShowText(LabelType.ALL_UPPER, string.Format(Localization.Get("BATTLE_MENU_LOCK"), config.unlockLevel));
			DungeonInfo dungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(manager.GetDungeonId(manager.DailyBossModeSelected, difficulty));
			lb_name.text = dungeon != null ? Localization.Get(dungeon.name) : string.Empty;
		}

		private bool IsUnLock(DailyBossDifficultyConfig config)
		{
			return Service.Get<UserData>().GetLevel() >= config.unlockLevel;
		}

		private void ClickDifficulty(GameObject o)
		{
			if (IsUnLock(Service.Get<DailyBossDataManager>().GetDailyBossDifficultyConfig(difficulty)))
			{
				Service.Get<SignalManager>().changeDailyBossDifficultySignal.Dispatch(difficulty);
			}
		}
	}
}
