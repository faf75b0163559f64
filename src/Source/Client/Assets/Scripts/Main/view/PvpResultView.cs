using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The end of an arena battle: won or lost, the rank before and after, and the gold and gems won; the continue
	// button leaves the battle.
	public class PvpResultView : View
	{
		public GameObject winGroup;
		public GameObject loseGroup;
		public UILabel lb_rank;
		public UILabel lb_rankChange;
		public UILabel lb_gold;
		public UILabel lb_gem;
		public GameObject btn_continue;

		public void SetResult(rot.net.model.receive.RecPvpEnd data)
		{
			NGUITools.SetActive(winGroup, data.result);
			NGUITools.SetActive(loseGroup, !data.result);
			lb_rank.text = data.currentRank.ToString();
			int change = data.previousRank - data.currentRank;
			lb_rankChange.text = change > 0 ? "+" + change : change.ToString();
			lb_gold.text = Utils.NumberFormat(data.rewardGold);
			lb_gem.text = Utils.NumberFormat(data.rewardGem);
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
