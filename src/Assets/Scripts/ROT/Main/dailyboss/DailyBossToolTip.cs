using UnityEngine;

namespace rot.main.dailyboss
{
	// A short text over the daily boss screen (what a reward is); closed by its button or HideDailyBossToolTipSignal.
	public class DailyBossToolTip : BasePopup
	{
		public UILabel lb_text;
		public UISprite bg;
		public GameObject btn_close;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(btn_close).onClick += Hide;
		}

		public void Show(string text)
		{
			NGUITools.SetActive(gameObject, true);
			lb_text.text = text;
		}
	}
}
