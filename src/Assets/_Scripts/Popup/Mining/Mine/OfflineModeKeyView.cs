/*
 * Shows offline-mode keys as current over limit. It observes UserData for OFFLINEMODE_KEY updates
 * from Awake until OnDestroy and refreshes only while active. OnEnable catches up on any updates
 * missed while hidden.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class OfflineModeKeyView : MonoBehaviour, Observer<UserData> {

    public UILabel lb_key;

    private void Awake() {
		Service.Get<UserData>().AddObserver (this, (int)UpdateType.OFFLINEMODE_KEY);
	}

	private void OnDestroy() {
		Service.Get<UserData>().RemoveObserver (this);
	}

    private void OnEnable()
    {
        UpdateKey();
    }

    private void UpdateKey() {
		UserData userData = Service.Get<UserData>();
        int keyLimit = userData.GetKeyLimit(UserData.KeyCode.OfflimeMode);
        int updateTimeRemain = 0;
        lb_key.text = userData.GetOfflineModeKey(ref updateTimeRemain) + "/" + keyLimit;
	}

	public void UpdateObserver (UserData subcriber, int type) {
		if (NGUITools.GetActive(gameObject))
        {
            UpdateKey();
        }
	}
}
