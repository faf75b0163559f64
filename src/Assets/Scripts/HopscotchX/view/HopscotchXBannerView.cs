/*
 * Shows the remaining HopscotchX days when enabled and refreshes the text every 60 seconds,
 * because UpdateData resets the timer to zero each time it runs.
 */
using UnityEngine;
using drataTo.Utils.Core;

using Logger.Scripts;

namespace rot.main.hopscotchX
{
	public class HopscotchXBannerView : strange.extensions.mediation.impl.View {
		public UILabel lb_remainTime;
		private float time = 0;
		private float DELAY = 60;
		
		void OnEnable()
		{
			UpdateData();
		}
		
		void UpdateData()
		{
			time = 0;
			lb_remainTime.text = string.Format(LocalizationText.HOPSCOTCHX_REMAIN_DAY, Service.Get<HopscotchXDataManager>().DayRemaining());
		}
		
		void Update()
		{
			if(time < DELAY)
			{
				time += Time.deltaTime;
				if(time >= DELAY) UpdateData();
			}
		}
	}
}
