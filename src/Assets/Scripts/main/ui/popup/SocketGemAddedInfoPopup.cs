/*
 * Shows a gem already socketed in an equipment piece, with remove and replace actions. Show stores
 * the gem, the selection and the equipment from its parameters. Remove asks for confirmation, then
 * requests removal from socket 0 of the equipment the gem is used in.
 * SocketGemAddedInfoPopupMediator calls OnRemoveGem when removal succeeds, which shows a success
 * message whose OK button reopens the equipment comparer. Replace opens the gem equip popup with
 * true as its last argument and hides this popup.
 */
using UnityEngine;
using rot.main.datamanager;
using drataTo.Utils.Core;

public class SocketGemAddedInfoPopup : BasePopup {
	public SocketGemInfoPopup infoView;
	public GameObject btnClose, btnRemove, btnReplace;

	GemCollectData gemCollectData;
	EquipmentSelectData equipmentSelectData;
	EquipmentCollectData equipment;

	protected override void Awake() {
		base.Awake();
		UIEventListener.Get (btnClose).onClick += Hide;
		UIEventListener.Get (btnRemove).onClick += Remove;
		UIEventListener.Get (btnReplace).onClick += Replace;
	}

	public void Show(ShowSocketGemAddedInfoParameters param) {
		NGUITools.SetActive (gameObject, true);
		gemCollectData = param.gemCollectData;
		equipmentSelectData = param.equipmentSelectData;
		equipment = param.equipmentCollectData;
		infoView.Show (gemCollectData, null);
	}

	/// <summary>
	/// The comparer is opened from the message's OK callback, so it appears only after the player
	/// dismisses the message.
	/// </summary>
	public void OnRemoveGem() {
		EventDelegate del = new EventDelegate (() => {
            Service.Get<SignalManager>().showEquipmentComparerPopupSignal.Dispatch(equipmentSelectData);
		});
		// the gem has left the equipment by now: the equipment the popup was shown for
		EquipmentData equipmentData = equipment.GetEquipmentData();
		string gemName = Utils.GetSocketGemName (gemCollectData.ID);
		string equipmentName = Utils.GetEquipmentName (equipmentData.GetConfigId ());
        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(string.Format(LocalizationText.REMOVE_GEM_SUCCESS_TEXT, gemName, equipmentName), LocalizationText.OK_UPCASE, del,ErrorPopupPriority.DEFAULT));
		Hide ();
	}
	
	/// <summary>
	/// This overload fits the onClick delegate signature so the close button can hide the popup.
	/// </summary>
	void Hide (GameObject obj) {
		Hide ();
	}

	private void Remove(GameObject o) {
		EventDelegate del = new EventDelegate (() => {
            // The request names the gem's equipment and socket 0, matching the slot used by the
            // insert and replace requests.
            Service.Get<SignalManager>().sendRemoveSocketGemFromEquipmentSignal.Dispatch(new rot.net.model.send.SendRemoveSocketGemFromEquipment(gemCollectData.GetEquipmentUsed(), 0));
		});

		// The names shown in the confirmation come from the equipment the gem currently reports
		// being used in.
		EquipmentData equipmentData = Service.Get<UserCollectData>().GetEquipmentCollectData(gemCollectData.GetEquipmentUsed()).GetEquipmentData();
		string gemName = Utils.GetSocketGemName (gemCollectData.ID);
		string equipmentName = Utils.GetEquipmentName (equipmentData.GetConfigId ());
        Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(null, string.Format(LocalizationText.REMOVE_GEM_CONFIRM_TEXT, gemName, equipmentName), null, del, LocalizationText.CANCEL_UPCASE, LocalizationText.CONFIRM_UPCASE));
	}

	private void Replace(GameObject o) {
        Service.Get<SignalManager>().showSocketGemEquipPopupSignal.Dispatch(new ShowSocketGemEquipParameters(equipmentSelectData, Service.Get<UserCollectData>().GetEquipmentCollectData(gemCollectData.GetEquipmentUsed()), true));
		Hide ();
	}
}
