using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.sea.pvp.arena;
using UnityEngine;

namespace rot.main.view
{
	// The ranks of the last arena season (everyone, or the player's friends), one row per player.
	public class LeaderboardTableView : MonoBehaviour
	{
		private const int MAX_USER = 50;

		public UIScrollView scrollView;
		public UIGrid grid;

		private LeaderboardRowView[] rows;

		void Awake()
		{
			GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Arena/LeaderBoardRowView");
			for (int i = 0; i < MAX_USER; i++)
			{
				GameObject go = NGUITools.AddChild(grid.gameObject, prefab);
				if (go.GetComponent<LeaderboardRowView>() == null)
				{
					go.AddComponent<LeaderboardRowView>();
				}
			}
			rows = grid.GetComponentsInChildren<LeaderboardRowView>(true);
		}

		public void Show(LeaderBoardType type)
		{
			NGUITools.SetActive(gameObject, true);
			ArenaCacheData cache = Service.Get<ArenaCacheData>();
			List<WrapContentData> datas = type == LeaderBoardType.ARENA_FRIEND ? cache.GetPreviousLeaderBoardFriend() : cache.GetPreviousLeaderBoardGlobal();
			if (scrollView != null)
			{
				scrollView.ResetPosition();
			}
			for (int i = 0; i < rows.Length; i++)
			{
				if (datas != null && i < datas.Count)
				{
					rows[i].Show(datas[i], i);
				}
				else
				{
					rows[i].Hide();
				}
			}
			grid.Reposition();
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}
	}
}
