/*
 * Pooled leaderboard list. Awake instantiates MAX_USER (50) row prefabs once, hides them and
 * caches them. Show picks global or friend data from ArenaCacheData by LeaderBoardType; other
 * types only activate the table. ShowRank resets the scroll and anchors, fills the first rows with
 * data and their index, hides the rest and repositions the grid, so at most 50 entries ever
 * appear.
 */
using System.Collections.Generic;
using System.Linq;
using rot.dataManager;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using rot.sea.pvp.arena;
namespace rot.main.view
{
	public class CurrentLeaderboardTableView : MonoBehaviour
	{
		public UIScrollView ScrollView;
		private CurrentLeaderboardRowView[] currentleaderboardRowViews;
		private int MAX_USER = 50;
		void Awake ()
		{
			var prefab = Resources.Load<GameObject> ("GUIPrefabs/Arena/CurrentLeaderBoardRowView");
			for(int i =0; i< MAX_USER; i++) {
				var go = NGUITools.AddChild(gameObject, prefab);
				go.GetComponent<CurrentLeaderboardRowView>().Hide();
			}
			// Caches every row, inactive ones included, because all rows were just hidden.
			currentleaderboardRowViews = GetComponentsInChildren<CurrentLeaderboardRowView> (true);
		}
		public void Show (LeaderBoardType leaderBoardType)
		{
			NGUITools.SetActive (gameObject, true);
			switch (leaderBoardType) {
			case LeaderBoardType.ARENA_ALL:
				ShowArenaAll ();
				break;
			case LeaderBoardType.ARENA_FRIEND:
				ShowArenaFriend ();
				break;
			default:
				break;
			}	
		}
		void ShowArenaAll ()
		{
			ArenaCacheData leaderBoardCacheData =  Service.Get<ArenaCacheData>();
			
			ShowRank (leaderBoardCacheData.GetCurrentLeaderBoardGlobal ());
		}
		void ShowRank (List<WrapContentData> datas)
		{
			ScrollView.ResetPosition ();

			var grid = GetComponent<UIGrid>();
			grid.GetComponent<UIWidget>().ResetAndUpdateAnchors();

			for (int i = 0; i < currentleaderboardRowViews.Length; i++)
			{
				// Each row is first moved 1000 units down, and grid.Reposition at the end sets the
				// final positions.
				currentleaderboardRowViews[i].transform.localPosition -= new Vector3(0,1000,0);
			}


			for (int i =0; i< currentleaderboardRowViews.Length;i++)
			{
				if(i< datas.Count)
				{
					// Row i receives data i and i as its index, which the row turns into its
					// displayed position (i + 1).
					currentleaderboardRowViews[i].Show(datas[i],i);
				} else
				{
					currentleaderboardRowViews[i].Hide();
				}
			}

			grid.Reposition();
		}

		void ShowArenaFriend ()
		{
			
			ArenaCacheData leaderBoardCacheData =  Service.Get<ArenaCacheData>();


			ShowRank (leaderBoardCacheData.GetCurrentLeaderBoardFriend());
		}
		/// <summary>
		/// Shows the first count rows and hides the rest; each shown row is hidden and then shown
		/// again. A count of zero also raises a "No data!" tooltip.
		/// </summary>
		void InitRowView (int count)
		{
			for (int i = 0; i < currentleaderboardRowViews.Length; i++)
			{
				if (i < count) {
					currentleaderboardRowViews [i].Hide ();
					currentleaderboardRowViews[i].Show ();
				}else{
					currentleaderboardRowViews[i].Hide ();
				}
			}
			if(count == 0) {
				Service.Get<rot.main.datamanager.SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter("No data!",new Vector3(0,26,0), null, 0f));
			}

		}
		public void Hide ()
		{
			NGUITools.SetActive (gameObject, false);
		}
}
}
