using rot.sea.pvp.arena;
using UnityEngine;

namespace rot.main.view
{
	// The ranks of the last arena season; its toggles switch between everyone and the player's friends.
	public class ArenaLeaderBoardPopup : BasePopup
	{
		public LeaderboardTableView table;
		public GameObject closeBtn;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(closeBtn).onClick += Hide;
		}

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			table.Show(LeaderBoardType.ARENA_ALL);
		}
	}
}
