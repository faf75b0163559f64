using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

// The raids on the player's mines, newest first; reading the unread ones gives offline-mode keys
// (MiningReadDefenseRecordManager sends a read for each and shows the keys won).
public class OfflineModeLogPopup : BasePopup
{
	public UIGrid grid;
	public GameObject rowPrefab;
	public GameObject btnRead;
	public GameObject btnClose;
	public UILabel lbDesc;

	private readonly List<OfflineModeLogView> rows = new List<OfflineModeLogView>();

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btnRead).onClick += ReadAll;
		UIEventListener.Get(btnClose).onClick += Hide;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		lbDesc.text = LocalizationText.READ_RECORD_DESC;
		Refresh();
	}

	public void Refresh()
	{
		rot.net.MineDefenseRecord[] records = Service.Get<UserData>().miningData.defenseRecords ?? new rot.net.MineDefenseRecord[0];
		while (rows.Count < records.Length)
		{
			GameObject row = NGUITools.AddChild(grid.gameObject, rowPrefab);
			rows.Add(row.GetComponent<OfflineModeLogView>());
		}
		for (int i = 0; i < rows.Count; i++)
		{
			if (i < records.Length)
			{
				rows[i].Show(records[records.Length - 1 - i]);
			}
			else
			{
				rows[i].Hide();
			}
		}
		grid.Reposition();
		NGUITools.SetActive(btnRead, GetUnread().Count > 0);
	}

	private List<rot.net.MineDefenseRecord> GetUnread()
	{
		List<rot.net.MineDefenseRecord> unread = new List<rot.net.MineDefenseRecord>();
		rot.net.MineDefenseRecord[] records = Service.Get<UserData>().miningData.defenseRecords;
		for (int i = 0; records != null && i < records.Length; i++)
		{
			if (!records[i].isClaimed)
			{
				unread.Add(records[i]);
			}
		}
		return unread;
	}

	private void ReadAll(GameObject o)
	{
		List<rot.net.MineDefenseRecord> unread = GetUnread();
		if (unread.Count > 0)
		{
			Service.Get<MiningReadDefenseRecordManager>().SendReadRecord(unread);
		}
	}
}
