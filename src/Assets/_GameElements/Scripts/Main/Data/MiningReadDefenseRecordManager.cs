/*
 * Marks a batch of mining defense records as read. SendReadRecord dispatches one signal per record
 * id, and each reply calls Collected, which adds the configured key bonus for that record. When
 * the replies equal the batch size, a result popup shows the bonus. Its callback then flags the
 * matching local records as claimed, stores the new key count and signals a log refresh.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.net;
using UnityEngine;

public class MiningReadDefenseRecordManager
{
	private int collap = 0;
	private int count = 0;
	private List<MineDefenseRecord> records = new List<MineDefenseRecord>();
	public MiningReadDefenseRecordManager() {
		Service.Set<MiningReadDefenseRecordManager>(this);
	}
	public void SendReadRecord(List<MineDefenseRecord> records) {
		// The counters restart for each batch, and records is replaced by the caller's list.
		collap = 0;
		count = 0;
		this.records = records;
		if (this.records.Count  > 0)
		{
			SendRequest();
		}
	}

	private void SendRequest()
	{
		for (int i = 0; i < records.Count; i++)
		{
			Service.Get<SignalManager>().sendMiningReadDefenseRecordSignal.Dispatch(records[i].id);
		}
	}

	public void Collected(int receivedKeyCount, int currentKeyCount) {
		collap += Service.Get<ConfigManager>().GetConstantConfig().offlineModeKeyBonusForReadingDefenseLog;
		count++;
		// Finishing fires on the reply whose count equals the number of records in the current
		// batch.
		if (count == records.Count)
		{
			FinishCollapse(receivedKeyCount, currentKeyCount);
		}
	}

	private void FinishCollapse(int receivedKeyCount,int currentKeyCount) {
		EventDelegate.Callback callback = delegate
		{
			MineDefenseRecord[] logs = Service.Get<UserData>().miningData.defenseRecords;
			for (int i = 0; i < logs.Length; i++)
			{
				if (records.Contains(logs[i]))
				{
					logs[i].isClaimed = true;
				}
			}
			Service.Get<UserData>().SetOfflineModeKey(currentKeyCount);
			Service.Get<SignalManager>().updateOfflineModeLogSignal.Dispatch();
		};
		// The popup shows the summed bonus only when receivedKeyCount is 30 or less, and 0
		// otherwise. For example, with 3 records and a bonus of 2, key is 6 when receivedKeyCount
		// is 10.
		int key = receivedKeyCount <= 30 ? collap : 0;
		Service.Get<SignalManager>().showReadOmRecordResultPopupSignal.Dispatch(key, new EventDelegate(callback));
	}
}
