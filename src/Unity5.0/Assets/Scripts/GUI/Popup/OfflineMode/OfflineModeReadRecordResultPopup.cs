using UnityEngine;

// The keys won by reading the raid records; closing it runs what the reader asked (mark the records read).
public class OfflineModeReadRecordResultPopup : BasePopup
{
	public UILabel lbQuantity;
	public GameObject btnOk;

	private EventDelegate onClose;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btnOk).onClick += Close;
	}

	public void Show(int quantity, EventDelegate onClose)
	{
		NGUITools.SetActive(gameObject, true);
		this.onClose = onClose;
		lbQuantity.text = "+" + quantity;
	}

	private void Close(GameObject o)
	{
		Hide();
		if (onClose != null)
		{
			onClose.Execute();
		}
	}
}
