/*
 * Implements a popup that lists reward items in a table under a title. Awake collects the item
 * rows once, including inactive ones. Show fills the rows in order with the gifts and hides the
 * leftover rows, so gifts beyond the row count are not displayed.
 */
using UnityEngine;
using System.Collections.Generic;

public class ReleaseNewHeroRewardPopup : BasePopup {
	public UILabel lb_title;
	public UITable table;
	public GameObject btn_close;
	private List<GiftInfo> giftInfos;
	private ReciveGiftItemView[] itemViews;

	protected override void Awake () {
		base.Awake ();
		itemViews = table.GetComponentsInChildren<ReciveGiftItemView>(true);
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	public void Show(List<GiftInfo> giftInfos, string title){
		NGUITools.SetActive(gameObject, true);
		this.giftInfos = giftInfos;
		lb_title.text = title;
		ShowData();
	}

	private void ShowData(){
		for (int i = 0; i < itemViews.Length; i++) {
			if(i < giftInfos.Count){
				itemViews[i].Show(giftInfos[i]);
			}else{
				itemViews[i].Hide();
			}
		}
		table.Reposition();
	}
}
