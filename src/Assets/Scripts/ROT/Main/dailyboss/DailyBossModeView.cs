using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.dailyboss
{
	// One challenge's tab: tapping it chooses the challenge; it lights up while its challenge is the chosen one.
	public class DailyBossModeView : View
	{
		public DailyBossMode mode;
		public UISprite sp_bg;
		public UILabel lb_name;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(sp_bg.gameObject).onClick += ClickMode;
			lb_name.text = DailyBossUI.GetModeName(mode);
		}

		public void ChangeMode(DailyBossMode selected)
		{
			sp_bg.spriteName = selected == mode ? "db_mode_bg_enable" : "db_mode_bg_disable";
		}

		private void ClickMode(GameObject o)
		{
			if (Service.Get<DailyBossDataManager>().DailyBossModeSelected != mode)
			{
				Service.Get<SignalManager>().changeDailyBossModeSignal.Dispatch(mode);
			}
		}
	}
}
