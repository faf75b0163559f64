using strange.extensions.mediation.impl;
using UnityEngine;

// A raid on one of the player's mines in the offline-mode log: read or not yet read.
public class OfflineModeLogView : View
{
	public UILabel lbRecord;
	public GameObject unreadMark;

	private rot.net.MineDefenseRecord record;

	public void Show(rot.net.MineDefenseRecord record)
	{
		NGUITools.SetActive(gameObject, true);
		this.record = record;
		lbRecord.text = LocalizationText.MINE_RECORD_LOG + " #" + record.id;
		Refresh();
	}

	public void Refresh()
	{
		if (record != null)
		{
			NGUITools.SetActive(unreadMark, !record.isClaimed);
		}
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
