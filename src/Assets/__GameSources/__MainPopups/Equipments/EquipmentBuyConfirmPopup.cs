/*
 * A confirmation popup for buying a shop equipment product with gems. Show fills in the embedded
 * equipment info and the price. Buy hands a purchase action to the gem helper, and that action
 * stores the caller's signal and the product id on a shared holder before it dispatches the buy
 * message. Buy reads data and signal, so Show must run before it.
 */
using UnityEngine;
using System.Collections;
using drataTo.Utils.Core;
using rot.main.view;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;

public class EquipmentBuyConfirmPopup : BasePopup {

	public UILabel lb_price;
	public GameObject buyBtn, closeBtn;
	public rot.main.view.EquipmentInfoPopup baseInfo;

	private rot.config.ShopItemProductInfo data;
	private Signal<ISFSObject> signal;

	protected override void Awake () {
		UIEventListener.Get(buyBtn).onClick += Buy;
		UIEventListener.Get(closeBtn).onClick += Hide;
	}

	protected override void onEnable () {
		base.onEnable();
		// The info panel's depth is raised one frame after enabling, through DelayShow.
		StartCoroutine(DelayShow());
	}

	public void Show (rot.config.ShopItemProductInfo product, Signal<ISFSObject> signal) {
		NGUITools.SetActive(this.gameObject, true);
		data = product;
		this.signal = signal;

		EquipmentCollectData d = new EquipmentCollectData();
		d.SetCustomConfigId(Utils.GetEquipmentConfigId(data.configId));
		baseInfo.Show(d.GetEquipmentData(), null);
		lb_price.text = Utils.GetShopItemPriceWithIcon(data);
	}

	void Buy (GameObject o) {
		EventDelegate action = new EventDelegate(delegate {
			// These values are written only when the action runs, and they overwrite any earlier
			// ones on the shared singleton.
			WaitResponseShopData.Instance.signal = signal;
			WaitResponseShopData.Instance.cookie = data.id;
			Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_CHEST;
			Service.Get<rot.main.datamanager.SignalManager>().sendBuyItemSignal.Dispatch(new rot.net.model.send.SendBuyItem(data.id, string.Empty));
		});

		Utils.BuyItemByGem(data.gem, action);
		// The popup hides right after handing the action over and does not wait for the action to
		// run.
		Hide();
	}

	void Hide (GameObject o) {
		Hide();
	}

	IEnumerator DelayShow () {
		yield return null;
		Utils.ShowPanelWithNextDepth(baseInfo.GetComponent<UIPanel>());
	}
}
