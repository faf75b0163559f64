using UnityEngine;

// The rules of the offline mode.
public class OfflineModeRulePopup : BasePopup
{
	public UILabel lbTitle;
	public UILabel lbRule;
	public GameObject btnClose;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btnClose).onClick += Hide;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		lbTitle.text = LocalizationText.OFFLINEMODE_RULE_TITTLE;
		lbRule.text = LocalizationText.OFFLINEMODE_RULE;
	}
}
