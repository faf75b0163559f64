/*
 * Help popup that only opens itself and hides again when the close button is clicked.
 */
using UnityEngine;

public class SlotMachineRulePopup : BasePopup {
	public GameObject btn_close;

	protected override void Awake() {
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Close;
	}

	public void Show() {
		NGUITools.SetActive(gameObject, true);
	}

	private void Close(GameObject o) {
		Hide();
	}
}
