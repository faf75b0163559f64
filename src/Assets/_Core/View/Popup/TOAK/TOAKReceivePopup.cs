using rot.main.signals;
using UnityEngine;

// The item a Two of a Kind pair won: its name and quantity; closing runs the parameter's callback.
public class TOAKReceivePopup : BasePopup
{
	public UILabel lb_item;
	public UILabel lb_quantity;
	public GameObject btn_ok;

	private EventDelegate callback;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_ok).onClick += Close;
	}

	public void Show(ShowTOAKReceivePopupParameters data)
	{
		callback = data.callback;
		NGUITools.SetActive(gameObject, true);
		SoundManager.Get().PlaySfx(UISfx.PURCHASE_SUCCESS);
		lb_item.text = Localization.Get(data.itemInfo.type.ToString());
		lb_quantity.text = "x" + data.itemInfo.quantity;
	}

	void Close(GameObject o)
	{
		Hide();
		if (callback != null)
		{
			EventDelegate c = callback;
			callback = null;
			c.Execute();
		}
	}
}
