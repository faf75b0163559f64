using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view.ToDTower
{
	// The friends (three at most) whose highest floor in the tower is the floor chosen.
	public class ToDFloorChallengerListView : View
	{
		public UILabel[] lb_names;
		public UITable table;

		private int curTower = 1;

		public void ChangeTower(int towerId)
		{
			curTower = towerId;
		}

		public void ChangeFloor(int floor)
		{
			List<FriendData> friends = Service.Get<FriendDataManager>().GetFriendInTower(curTower, floor);
			for (int i = 0; i < lb_names.Length; i++)
			{
				bool show = i < friends.Count;
				NGUITools.SetActive(lb_names[i].gameObject, show);
				if (show)
				{
					lb_names[i].text = friends[i].displayName;
				}
			}
			if (table != null)
			{
				table.Reposition();
			}
		}
	}
}
