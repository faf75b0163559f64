using UnityEngine;

// The rules of Two of a Kind (flip two cards, a pair wins the item).
public class TOAKRulePopup : BasePopup
{
	public UILabel lb_rule;
	public GameObject btn_close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		lb_rule.text = Localization.Get("TOAK_RULE");
	}
}
