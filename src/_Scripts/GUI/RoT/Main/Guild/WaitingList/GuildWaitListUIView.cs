/*
 * A panel that lists pending guild joining requests using a fixed pool of row views, collected in
 * Awake including inactive ones. Each enable hides every row and refills from the user's pending
 * list. Requests beyond the number of rows are not shown.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.guild
{
	public class GuildWaitListUIView : View
	{
		public UIGrid grid;

		private GuildJoiningRequestRowView[] rowViews;

		protected override void Awake ()
		{
			base.Awake ();
			rowViews = grid.GetComponentsInChildren<GuildJoiningRequestRowView> (true);
		}
		
		void OnEnable ()
		{
			Reset ();
		}
		
		public void Reset ()
		{
			for (int i = 0; i < rowViews.Length; i++) {
				rowViews [i].Hide ();
			}
			UpdateData ();
		}
		
		public void UpdateData ()
		{
			GuildJoiningRequest[] data = Service.Get<UserData> ().userGuildData.GetListGuildJoiningRequestsPending ();
			for (int i = 0; i < rowViews.Length; i++) {
				// Moves every row below the grid, at -1000 minus i cell heights. Show then
				// reactivates rows, and grid.Reposition places only the active ones.
				rowViews [i].transform.localPosition = new Vector3 (0, -1000 - i * grid.cellHeight, 0);
			}
			for (int i = 0; i < rowViews.Length; i++) {
				if (i < data.Length) {
					rowViews [i].Show (data [i]);
				} else {
					rowViews [i].Hide ();
				}
			}
			grid.Reposition ();
		}
	}
}
