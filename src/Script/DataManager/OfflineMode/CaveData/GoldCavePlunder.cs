/*
 * A plunder cave built from a list of enemy mines, in order. It carries a session ID, the gold and
 * gem plundered and an attack flag, and it starts ONGOING. It tracks a saved HP ratio per hero
 * collect ID. A hero with no entry reads as full (1) and not defeated. A ratio of 0 or below
 * counts as defeated, and RefreshHeroDead deletes the entry so the hero reads as full again.
 */
using System.Collections.Generic;
using UnityEngine;
using rot.net;
using drataTo.Utils.Core;

namespace rot.dataManager.offlineMode
{
	public class GoldCavePlunder : ICave
	{
		public string sessionID;
		public int goldPlunder;
		public int gemPlunder;
		public bool isStartAttack;
		private Dictionary<int, float> heroSaveHp = new Dictionary<int, float> (); //Guild-owerload: HP bar, heal mode


		public GoldCavePlunder (List<EnemyMineData> enemyMine)
		{

			caveStatus = CaveStatus.ONGOING;
			mines = new List<IMineData> ();
			for (int i = 0; i < enemyMine.Count; i++) 
			{
				mines.Add (enemyMine[i]);
			}
		}

		public  CaveType caveType
		{
			get { return CaveType.GOLD_PLUNDER; }
			set {}
		}


		/// <summary>
		/// Unlike GoldCave, this status is freely settable and is only initialised by the
		/// constructor.
		/// </summary>
		public  CaveStatus caveStatus { get; set; }


		public  List<IMineData> mines { get; set; }


		public void SaveHeroHp (int heroCollectID, float ratio)
		{
			if (!heroSaveHp.ContainsKey (heroCollectID)) {
				heroSaveHp.Add (heroCollectID, 1f);
			}
			DLog.Log("save: " + heroCollectID + "  " + ratio);
			heroSaveHp [heroCollectID] = ratio;
		}

		public bool IsDefeated (int heroCollectID)
		{
			return heroSaveHp.ContainsKey (heroCollectID) && heroSaveHp [heroCollectID] <= 0f;
		}

		public float GetSaveHp (int heroColectId)
		{
			return heroSaveHp.ContainsKey (heroColectId) ? heroSaveHp [heroColectId] : 1f;
		}

		public void RefreshHeroDead (int heroCollectID)
		{
			if (heroSaveHp.ContainsKey (heroCollectID)) {
				heroSaveHp.Remove (heroCollectID);
			}
		}
	}
}
