/*
 * Presents the player's own mine as a gold cave. mines holds that single MyMineData at index 0,
 * and caveStatus is COMPLETE exactly when that mine's status is COMPLETE.
 */
using System.Collections.Generic;
using rot.net;
using drataTo.Utils.Core;

namespace rot.dataManager.offlineMode
{
	public class GoldCave : ICave
	{
		public GoldCave (MyMineData myMine)
		{
			mines = new List<IMineData> ();
			mines.Add (myMine);
		}

		public  CaveType caveType
		{
			get { return CaveType.GOLD; }
			set {}
		}


		public  CaveStatus caveStatus 
		{
			get { return ((GetMyMineData ().mineStatus == MineStatus.COMPLETE) ? CaveStatus.COMPLETE : CaveStatus.ONGOING); }
			set {}
		}


		public  List<IMineData> mines { get; set; }


		public MyMineData GetMyMineData()
		{
			return mines [0] as MyMineData; 
		}
	}
}
