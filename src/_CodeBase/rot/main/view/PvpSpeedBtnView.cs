using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The speed button of a team battle: each tap moves to the next game speed (x1, x2), which the player keeps for the
	// next battles; the speed holds unless the game is paused.
	public class PvpSpeedBtnView : View
	{
		public const string SPEED_KEY = "PvpGameSpeed";
		public static readonly float[] SPEEDS = { 1f, 2f };

		public ButtonView button;
		public UILabel lbSpeed;

		private int speedIndex;

		internal void Init()
		{
			speedIndex = Mathf.Clamp(PlayerPrefs.GetInt(SPEED_KEY, 0), 0, SPEEDS.Length - 1);
			Apply();
		}

		internal void NextSpeed()
		{
			speedIndex = (speedIndex + 1) % SPEEDS.Length;
			PlayerPrefs.SetInt(SPEED_KEY, speedIndex);
		}

		internal void Apply()
		{
			if (lbSpeed != null)
				lbSpeed.text = "x" + SPEEDS[speedIndex];
			if (Time.timeScale > 0f)
				Time.timeScale = SPEEDS[speedIndex];
		}

		internal void ResetSpeed()
		{
			Time.timeScale = 1f;
		}
	}
}
