using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.view
{
	// The crusade's map: its islands in order, each fallen, current (the first one still standing) or ahead, and the
	// chests between them; a tap on an island shows its info, on an opened-for-taking chest opens it.
	public class CrusadeMapView : View
	{
		public GameObject[] islands;
		public GameObject[] chests;
		public UILabel lb_resetCount;

		public Signal<int, bool> islandClickSignal = new Signal<int, bool>();
		public Signal<int> chestClickSignal = new Signal<int>();

		private int currentIsland = -1;

		protected override void Awake()
		{
			base.Awake();
			for (int i = 0; i < islands.Length; i++)
			{
				int index = i;
				UIEventListener.Get(islands[i]).onClick += o => islandClickSignal.Dispatch(GetNodeId(index), GetNodeId(index) == currentIsland);
			}
			for (int i = 0; i < chests.Length; i++)
			{
				int index = i;
				UIEventListener.Get(chests[i]).onClick += o => chestClickSignal.Dispatch(GetNodeId(index));
			}
		}

		public void Refresh()
		{
			CrusadeData crusade = Service.Get<UserData>().crusadeData;
			if (crusade == null || crusade.nodes == null)
			{
				return;
			}
			currentIsland = -1;
			for (int i = 0; i < islands.Length; i++)
			{
				bool exists = i < crusade.nodes.Length;
				NGUITools.SetActive(islands[i], exists);
				if (!exists)
				{
					continue;
				}
				int id = crusade.nodes[i].id;
				bool down = crusade.isNodeDown(id);
				if (!down && currentIsland == -1)
				{
					currentIsland = id;
				}
				if (i < chests.Length)
				{
					NGUITools.SetActive(chests[i], down && !crusade.isOpenedTreasure(id));
				}
			}
			lb_resetCount.text = crusade.resetCount.ToString();
		}

		private int GetNodeId(int index)
		{
			CrusadeData crusade = Service.Get<UserData>().crusadeData;
			return crusade != null && crusade.nodes != null && index < crusade.nodes.Length ? crusade.nodes[index].id : -1;
		}
	}
}
