/*
 * Shows one event reward and marks it matched once its flippedId is zero or higher; a negative
 * value means unclaimed.
 */
using rot.config;
using UnityEngine;

namespace rot.main.view
{
	public class TOAKRewardView : MonoBehaviour
	{
		public GameObject matchedObj;
		public ItemInfoDisplayView display;

		private TOAKReward data;

		public void Show(TOAKReward data)
		{
			this.data = data;
			NGUITools.SetActive(matchedObj, IsMatched());
			display.Show(data.reward);
		}

		bool IsMatched()
		{
			return data.flippedId >= 0;
		}
	}
}
