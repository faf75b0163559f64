using System.Collections;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	// The defense battle's own panel: the defense points to spend on the portal's skills, the wave being fought, the
	// next-wave notice and the notice that a chest came (or went).
	public class DefenseInterfaceView : View
	{
		private const float NOTICE_DURATION = 2f;

		public UILabel lb_dp;
		public UILabel lb_wave;
		public GameObject wg_nextWave;
		public UILabel lb_chestNotice;

		public void Init()
		{
			UpdateDefensePoint();
			UpdateWave();
			NGUITools.SetActive(wg_nextWave, false);
			NGUITools.SetActive(lb_chestNotice.gameObject, false);
		}

		public void UpdateDefensePoint()
		{
			lb_dp.text = Utils.NumberFormat(Service.Get<TemporaryCollectedRewardData>().GetTotalDp());
		}

		public void UpdateWave()
		{
			DungeonData dungeonData = Service.Get<DungeonData>();
			int waves = dungeonData.scenes != null ? dungeonData.scenes.Length : 0;
			lb_wave.text = LocalizationText.WAVE + " " + (dungeonData.CurrentScenes + 1) + "/" + waves;
		}

		public void ShowNextWave()
		{
			NGUITools.SetActive(wg_nextWave, true);
		}

		public void HideNextWave()
		{
			NGUITools.SetActive(wg_nextWave, false);
			UpdateWave();
		}

		public void ShowMysticChest(bool appear)
		{
			lb_chestNotice.text = appear ? LocalizationText.MYSTIC_CHEST_NOTI : LocalizationText.REMOVE_MYSTIC_CHEST_NOTI;
			StopAllCoroutines();
			StartCoroutine(ShowNotice());
		}

		private IEnumerator ShowNotice()
		{
			NGUITools.SetActive(lb_chestNotice.gameObject, true);
			yield return new WaitForSeconds(NOTICE_DURATION);
			NGUITools.SetActive(lb_chestNotice.gameObject, false);
		}
	}
}
