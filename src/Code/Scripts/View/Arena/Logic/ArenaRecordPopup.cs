using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.view
{
	// The player's last arena battles, newest first: opponent, win or loss and the arena points it moved.
	public class ArenaRecordPopup : BasePopup
	{
		public UIGrid grid;
		public UIScrollView scrollView;
		public GameObject closeBtn;

		private readonly List<ArenaRecordView> rows = new List<ArenaRecordView>();

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(closeBtn).onClick += Hide;
		}

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			List<WrapContentData> records = Service.Get<ArenaCacheData>().GetSecondArenaBattleLogDatas();
			while (rows.Count < records.Count)
			{
				GameObject go = NGUITools.AddChild(grid.gameObject, Resources.Load<GameObject>("GUIPrefabs/Arena/ArenaRecordView"));
				ArenaRecordView row = go.GetComponent<ArenaRecordView>();
				rows.Add(row != null ? row : go.AddComponent<ArenaRecordView>());
			}
			for (int i = 0; i < rows.Count; i++)
			{
				if (i < records.Count)
				{
					rows[i].Show(records[i], i);
				}
				else
				{
					rows[i].Hide();
				}
			}
			grid.Reposition();
			if (scrollView != null)
			{
				scrollView.ResetPosition();
			}
		}
	}
}
