using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;

namespace rot.main.dailyboss
{
	// The entries made today in the chosen challenge (the server refuses one past the day's allowance).
	public class DailyBossChanceView : View
	{
		public UILabel lb_title;
		public UILabel lb_available;

		public void ChangeMode(DailyBossMode mode)
		{
			lb_title.text = LocalizationText.DAILY_UPCASE;
			lb_available.text = GetEnterCount(mode).ToString();
		}

		public static int GetEnterCount(DailyBossMode mode)
		{
			DailyBossData data = Service.Get<UserData>().dailyBossData;
			Challenge challenge = data != null && data.challenges != null ? data.GetCChallenge(mode) : null;
			return challenge != null ? challenge.enterCountOfDay : 0;
		}
	}
}
