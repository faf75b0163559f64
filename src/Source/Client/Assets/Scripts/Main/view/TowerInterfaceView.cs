using System.Collections;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The tower battle's own panel: the tower and floor, the wave being fought, and the notice of a new wave.
	public class TowerInterfaceView : View
	{
		private const float CHANGE_WAVE_DURATION = 1.5f;

		public UILabel lb_floor;
		public UILabel lb_wave;
		public GameObject wg_changeWave;

		public void Init()
		{
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			if (dungeon != null)
			{
				lb_floor.text = LocalizationText.TOWER + " " + dungeon.mapID / TowerOfDevilsManager.MAP_ID_STEP + " - " + (dungeon.id - dungeon.mapID);
			}
			NGUITools.SetActive(wg_changeWave, false);
			UpdateCurrentWave();
		}

		public void UpdateCurrentWave()
		{
			DungeonData dungeonData = Service.Get<DungeonData>();
			int waves = dungeonData.scenes != null ? dungeonData.scenes.Length : 0;
			lb_wave.text = LocalizationText.WAVE + " " + (dungeonData.CurrentScenes + 1) + "/" + waves;
		}

		public void DisplayChangeWave()
		{
			StopAllCoroutines();
			StartCoroutine(ShowChangeWave());
		}

		private IEnumerator ShowChangeWave()
		{
			NGUITools.SetActive(wg_changeWave, true);
			yield return new WaitForSeconds(CHANGE_WAVE_DURATION);
			NGUITools.SetActive(wg_changeWave, false);
		}
	}
}
