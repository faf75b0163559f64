/*
 * Rule popup. Show activates it and sets the rule label to the localized PVP rule text. The close
 * button hides it through an overload that matches the click delegate.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class ArenaRulePopup : BasePopup
{
	public GameObject btn_close;
	public UILabel lb_highestrank;
	public UILabel lb_rule;

	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (btn_close).onClick += Hide;
	}
	public void Show ()
	{
		NGUITools.SetActive (gameObject, true);
		lb_rule.text = LocalizationText.PVP_RULE;
	}
	void Hide (GameObject o)
	{
		Hide ();
	}
	string GetRewardText (PvpDailyRewardInfo rewardInfo)
	{
		return   "icon_gem" + rewardInfo.gem + " " + "icon_gold" + rewardInfo.gold + " " + "icon_gp" + rewardInfo.gp;
	}
}
