/*
 * Fills and toggles the end-of-battle result panel for a cave fight. SetResult takes the star
 * value and fight duration: a value above zero counts as a win, which shows the reward widget and
 * sets isWin. It then fills slot 0 from the player's team and slot 1 from the enemy team in the
 * start PvP parameters. UpdateReward arrives separately with the gold and gem amounts.
 */
using UnityEngine;
using rot.main.datamanager.pvpData;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;

namespace rot.main.view
{
	public class CaveBattleResult : View
	{
		public ButtonView btn_statistic;
		public ButtonView btn_leave;

		public ResultTitleFrameView titleFrame;

		public UILabel lb_time;
		public UILabel[] lb_winlose;
		public UITexture[] avatars;
		public UILabel[] lb_level;
		public UILabel[] lb_name;

		public UILabel lb_gold;
		public UILabel lb_gem;

		public UITable table;

		public GameObject wg_reward;

		public bool isWin;

		internal void Init()
		{
			titleFrame.Init();
		}

		internal void SetResult(int value, float duration)
		{
			titleFrame.SetResultStar(value);
			NGUITools.SetActive(wg_reward.gameObject, value>0);
			isWin = value > 0;

			// Exactly one side gets the winner label: slot 0 wins when value > 0, and slot 1 wins
			// otherwise, including on 0.
			ShowUser(Service.Get<GameStaticData>().startPvPParameter.myTeamDataManager, (value>0), 0);
			ShowUser(Service.Get<GameStaticData>().startPvPParameter.enemyTeamDataManager, (value<=0), 1);

			// Whole seconds only, with minutes marked by an apostrophe: 125.7 gives "2'" plus "5"
			// and no unit, so "2'5"; 42.3 gives "42s".
			string minute = duration >= 60 ? (int) duration / 60 + "'" : string.Empty;
			string second = ((int) duration % 60).ToString();
			string unit = duration >= 60 ? string.Empty : "s";
			lb_time.text = LocalizationText.TIME + ":" + minute + second + unit;
		}

		/// <summary>
		/// reward[0] is gold and reward[1] is gems, so the array needs at least two entries. The
		/// gem row is hidden when the gem amount is zero, and the table is repositioned so the
		/// remaining rows close the gap.
		/// </summary>
		public void UpdateReward(int[] reward)
		{
			lb_gold.text = reward[0].ToString ();
			lb_gem.text = reward[1].ToString ();
			NGUITools.SetActive(lb_gem.transform.parent.gameObject, reward[1]>0);

			table.Reposition();
		}

		internal void Show()
		{
			gameObject.SetActive(true);
		}

		internal void Hide()
		{
			gameObject.SetActive(false);
		}

		/// <summary>
		/// Index picks the matching entry in each label and avatar array: 0 for the player's team,
		/// 1 for the enemy.
		/// </summary>
		private void ShowUser(TeamWithFormationBuffDataManager team, bool win, int index)
		{
			string avatar = team.avatar;
			string name = team.name;
			int level = team.level;

			lb_level[index].text = level.ToString();
			lb_name[index].text = name;
			lb_winlose[index].text = win ? LocalizationText.WINNER : LocalizationText.LOSER;
			lb_winlose[index].color = Color.white;
			Utils.GetAvatar(avatar, avatars[index]);

		}
	}
}
