/*
 * Clicking this object asks the assigned leaderboard table to show the LeaderBoardType set on it.
 */
using rot.sea.pvp.arena;
namespace rot.main.view {
	using UnityEngine;
	public class LeaderBoardToggleItemView : MonoBehaviour {
		public LeaderBoardType type;
		public LeaderboardTableView table;
		
		void Awake() {
			UIEventListener.Get(gameObject).onClick += OnClickObj;
		}
		void OnClickObj(GameObject o) {
			table.Show(type);
		}
	}
}
