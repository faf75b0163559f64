/*
 * Shows the name, quality frame, icon and description of one scroll id. The close button only
 * hides the popup; the where-to-get button hides it and dispatches the stored id on the scroll
 * place signal.
 */
using rot.main.datamanager;
using UnityEngine;
using drataTo.Utils.Core;

public class ScrollDescriptionPopup : BasePopup {

	public UILabel lb_name;
	public UILabel lb_desc;

	public UISprite sp_quality;
	public UISprite sp_icon;

	public GameObject btn_close;

	public GameObject btn_whereToGet;

	/// <summary>
	/// Kept from Show so that WhereToGet passes on the same id.
	/// </summary>
	int scrollId;
	
	protected override void Awake() {
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
		UIEventListener.Get(btn_whereToGet).onClick += WhereToGet;
	}

	public void Show(int scrollId) {
		NGUITools.SetActiveSelf(gameObject, true);
		this.scrollId = scrollId;

		lb_name.text = Utils.GetScrollFullName(scrollId);
		sp_quality.spriteName = Utils.GetScrollBgQuality(scrollId);
		sp_icon.spriteName = Utils.GetScrollIcon(scrollId, sp_icon);
		lb_desc.text = Utils.GetScrollDescription(scrollId);
	}

	void WhereToGet(GameObject o) {
		Hide();
		Service.Get<SignalManager>().showScrollPlacePopupSignal.Dispatch(scrollId);
	}
}
