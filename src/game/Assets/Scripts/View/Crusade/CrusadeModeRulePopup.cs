using UnityEngine;

// The rules of the crusade (how islands, chests, resets and the fallen heroes work).
public class CrusadeModeRulePopup : BasePopup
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
		lb_rule.text = Localization.Get("CRUSADE_RULE");
	}
}
