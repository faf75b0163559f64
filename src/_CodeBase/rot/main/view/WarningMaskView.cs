using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The red edge of the screen while the leader is badly hurt: it pulses when the leader is hit below the warning hp,
	// the stronger the lower the hp, and fades away.
	public class WarningMaskView : View
	{
		public const float WARNING_HP = 0.3f;
		public const float FADE_SPEED = 1.5f;

		public UIWidget mask;

		internal void Init()
		{
			mask.alpha = 0f;
			NGUITools.SetActive(mask.gameObject, false);
		}

		internal void Flash(float hpPercent)
		{
			if (hpPercent > WARNING_HP)
				return;
			NGUITools.SetActive(mask.gameObject, true);
			mask.alpha = Mathf.Clamp01(1f - hpPercent / WARNING_HP * 0.5f);
		}

		void Update()
		{
			if (mask == null || mask.alpha <= 0f)
				return;
			mask.alpha = mask.alpha - FADE_SPEED * Time.unscaledDeltaTime;
			if (mask.alpha <= 0f)
				NGUITools.SetActive(mask.gameObject, false);
		}
	}
}
