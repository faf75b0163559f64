using UnityEngine;

// The terms of service; accepting them runs onAccept (the sign-in goes on).
public class TermOfServicePopup : BasePopup
{
	public UILabel lb_content;
	public GameObject btn_accept;

	private System.Action onAccept;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_accept).onClick += Accept;
	}

	public void Show(System.Action onAccept)
	{
		this.onAccept = onAccept;
		NGUITools.SetActive(gameObject, true);
		lb_content.text = Localization.Get("TERM_OF_SERVICE");
	}

	void Accept(GameObject o)
	{
		Hide();
		if (onAccept != null)
		{
			System.Action accept = onAccept;
			onAccept = null;
			accept();
		}
	}

	// The terms must be accepted: the back key does not close them.
	protected override void BackPopup(GameObject o)
	{
	}
}
