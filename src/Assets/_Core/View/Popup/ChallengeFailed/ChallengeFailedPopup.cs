using UnityEngine;

// An elite challenge was failed (its quest's condition broke): the player is told, then the popup notify queue goes on.
public class ChallengeFailedPopup : BasePopup
{
	public UILabel lb_content;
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
		lb_content.text = Localization.Get("CHALLENGE_FAILED");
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
