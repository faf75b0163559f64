/*
 * Shows the pending rewards from RewardReceiveManager in prebuilt item views and loads atlases for
 * its own contents. Closing hides the popup and then runs the parameter's onContinueQueue
 * delegate.
 */
using System;
using UnityEngine;
using drataTo.Utils.Core;

public class RewardReceiveNotifyPopup : BasePopup {

	public GameObject btn_close;

	private ShowPopupNotifyParameter parameter;

	private ReciveGiftItemView[] itemViews;
	
	protected override void Awake() {
		base.Awake();
		itemViews = GetComponentsInChildren<ReciveGiftItemView>(true);
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	public void Show(ShowPopupNotifyParameter m_parameter) {
		NGUITools.SetActiveSelf(gameObject, true);
		parameter = m_parameter;
		
		var rewardList = Service.Get<RewardReceiveManager>().GetRewards();
		// Views beyond the reward count are hidden, and rewards beyond the view count are not
		// shown.
		for (int i = 0; i < itemViews.Length; i++) {
			if (i < rewardList.Count) {
				itemViews[i].Show(rewardList[i]);
			} else {
				itemViews[i].Hide();
			}
		}

		Utils.CheckAndLoadAllAtlasInObject(gameObject);
	}
	
	void Hide(GameObject obj) {
		Hide();
		parameter.onContinueQueue.Execute();
	}

	protected override bool AutoInitAtlas() {
		return false;
	}
}
