using drataTo.Utils.Core;
using UnityEngine;

// The player's VIP level went up (a purchase): the new VIP level; on close the popup notify queue goes on.
public class VipPromotionGiftPopup : BasePopup
{
	public UILabel lb_vipLevel;
	public GameObject btn_ok;

	private ShowPopupNotifyParameter parameter;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_ok).onClick += Close;
	}

	public void Show(ShowPopupNotifyParameter parameter)
	{
		this.parameter = parameter;
		NGUITools.SetActive(gameObject, true);
		lb_vipLevel.text = Service.Get<UserData>().GetVipLevel().ToString();
	}

	void Close(GameObject o)
	{
		BackPopup(o);
	}

	protected override void BackPopup(GameObject o)
	{
		base.BackPopup(o);
		if (parameter != null)
		{
			ShowPopupNotifyParameter p = parameter;
			parameter = null;
			p.onContinueQueue.Execute();
		}
	}
}
