using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.dailyboss
{
	// One kind of reward the challenges give (gold, heroes, weapons, armors, accessories); tapping it names it in the
	// daily boss tooltip, which closes when another challenge is chosen.
	public class DailyBossRewardView : View
	{
		public DailyBossRewardType rewardType;
		public UISprite sp_icon;
		public UILabel lb_name;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(sp_icon.gameObject).onClick += ClickReward;
			lb_name.text = GetName();
		}

		public void ChangeMode(DailyBossMode mode)
		{
			Service.Get<SignalManager>().hideDailyBossToolTipSignal.Dispatch();
		}

		private string GetName()
		{
			switch (rewardType)
			{
				case DailyBossRewardType.GOLD: return LocalizationText.GOLD;
				case DailyBossRewardType.HERO: return LocalizationText.HERO;
				case DailyBossRewardType.WEAPON: return LocalizationText.WEAPONS;
				case DailyBossRewardType.ARMOR: return LocalizationText.ARMOR;
				default: return LocalizationText.ACCESSORIES;
			}
		}

		private void ClickReward(GameObject o)
		{
			Service.Get<SignalManager>().showDailyBossToolTipSignal.Dispatch(GetName());
		}
	}
}
