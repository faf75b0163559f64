using drataTo.Utils.Core;
using rot.dataManager.offlineMode;
using rot.main.datamanager;
using UnityEngine;

// The offline mode (mines and gold caves): the caves' panel, the log of raids on the player's mines (with a mark
// while some are unread) and the rules. UpdateCave points the arrow at a cave and names it in the title.
public class OfflineModePopup : BasePopup
{
	public UILabel lbTitle;
	public GameObject arrow;
	public GameObject[] caveAnchors = new GameObject[0];
	public GameObject btnClose;
	public GameObject btnLog;
	public GameObject btnRule;
	public GameObject logNotice;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btnClose).onClick += Hide;
		UIEventListener.Get(btnLog).onClick += ShowLog;
		UIEventListener.Get(btnRule).onClick += ShowRule;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		lbTitle.text = LocalizationText.OFFLINEMODE_TITLE;
		NGUITools.SetActive(arrow, false);
		UpdateLogNotice();
	}

	public void UpdateCave(int caveID)
	{
		OfflineModeDataManager manager = Service.Get<OfflineModeDataManager>();
		ICave cave = caveID >= 0 && caveID < manager.CaveCount() ? manager.GetCaveInfo(caveID) : null;
		bool hasAnchor = cave != null && caveID < caveAnchors.Length;
		NGUITools.SetActive(arrow, hasAnchor);
		if (hasAnchor)
		{
			arrow.transform.position = caveAnchors[caveID].transform.position;
		}
		if (cave == null)
		{
			lbTitle.text = LocalizationText.OFFLINEMODE_TITLE;
		}
		else
		{
			lbTitle.text = cave is GoldCavePlunder ? LocalizationText.GOLD_CAVE_PLUNDER_TITTLE : LocalizationText.GOLD_CAVE_TITTLE;
		}
	}

	public void UpdateLogNotice()
	{
		bool unread = false;
		rot.net.MineDefenseRecord[] records = Service.Get<UserData>().miningData.defenseRecords;
		for (int i = 0; records != null && i < records.Length; i++)
		{
			unread |= !records[i].isClaimed;
		}
		NGUITools.SetActive(logNotice, unread);
	}

	private void ShowLog(GameObject o)
	{
		Service.Get<SignalManager>().showOfflineModeLogPopupSignal.Dispatch();
	}

	private void ShowRule(GameObject o)
	{
		Service.Get<SignalManager>().showOfflineModeRulePopupSignal.Dispatch();
	}
}
