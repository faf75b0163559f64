/*
 * Fills the player's name and level labels from UserData once, when Awake runs, so they are not
 * refreshed when the popup is shown again.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class SecondArenaPersonalSumary : BasePopup
{
	public UILabel lb_name;
	public UILabel lb_level;
	public UILabel lb_rank;
	public UITexture tt_rank;
	public UITexture tt_avatar;

	public UILabel	lb_winrate;
	public UILabel	lb_wins;
	public UILabel	lb_loses;
	public UILabel	lb_currentwinstreak;

	protected override void Awake() {
		base.Awake();
		Init();
		PullInfo();
	}

	void Init(){

	}

	void PullInfo(){
		lb_name.text = Service.Get<UserData>().name;
		lb_level.text = Service.Get<UserData>().GetLevel().ToString();
	}
}
