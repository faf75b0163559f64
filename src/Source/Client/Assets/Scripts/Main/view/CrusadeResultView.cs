using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The end of a crusade battle: won or lost on which island, and the bingo bonus when it hit; continue goes back
	// to the crusade map.
	public class CrusadeResultView : View
	{
		public GameObject winGroup;
		public GameObject loseGroup;
		public GameObject bingoMark;
		public UILabel lb_island;
		public GameObject btn_continue;

		public void SetResult(DisplayResultDataByNodeIdParameter result)
		{
			NGUITools.SetActive(winGroup, result.isWin);
			NGUITools.SetActive(loseGroup, !result.isWin);
			NGUITools.SetActive(bingoMark, result.isBingo);
			lb_island.text = string.Format(Localization.Get("CRUSADE_ISLAND"), result.nodeId);
		}

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}
	}
}
