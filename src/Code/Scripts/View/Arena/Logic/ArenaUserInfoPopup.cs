/*
 * Opponent details popup. Show stores the ArenaOpponentData and fills name, level, avatar, rank,
 * wins and a fixed no-guild text. Team power comes from loading the opponent's heroes, occupied
 * slots, formation id and enhance level into a reused TeamWithFormationBuffDataManager, so the
 * same power calculation applies as for the player's team. Card views found once in Awake are
 * filled in order, and the extras are hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.datamanager;

public class ArenaUserInfoPopup : BasePopup
{
	public UILabel lb_name;
	public UILabel lb_level;
	public UILabel lb_rank;
	public UILabel lb_wins;
	public UILabel lb_power;
	public UILabel lb_uild;
	public UITexture avatar;
	public UITable cardTable;
	public GameObject btn_close;
	private ArenaCardView[] arenaCardViews;
	private ArenaOpponentData arenaOpponentData;

	/// <summary>
	/// One manager per popup; ChangeTeam overwrites it on each Show instead of creating a new one.
	/// </summary>
	TeamWithFormationBuffDataManager teamDataManager =    new TeamWithFormationBuffDataManager();

	protected override void Awake ()
	{
		base.Awake ();
		arenaCardViews = cardTable.gameObject.GetComponentsInChildren<ArenaCardView> (true);
		UIEventListener.Get (btn_close).onClick += Hide;
	}
	public void Show (ArenaOpponentData arenaOpponentData)
	{
		NGUITools.SetActive (gameObject, true);
		this.arenaOpponentData = arenaOpponentData;
		ShowData ();
	}
	void ShowData ()
	{
		lb_name.text = arenaOpponentData.name;
		lb_level.text = arenaOpponentData.level.ToString();
		Utils.GetAvatar(arenaOpponentData.avatar, avatar);
		// ChangeTeam must run before GetTeamPower below, which reads this manager's state.
		teamDataManager.ChangeTeam (arenaOpponentData.GetListHeroDatas(),arenaOpponentData.GetListSlotHaveHero(),arenaOpponentData.GetFormationId(),arenaOpponentData.GetFormationEnhanceLv());
		lb_rank.text = arenaOpponentData.rank.ToString ();
		lb_wins.text = arenaOpponentData.winCount.ToString ();

		int power = Utils.GetTeamPower (teamDataManager);
		lb_power.text = power.ToString ();
		lb_uild.text = LocalizationText.NOT_IN_ANY_GUILD;
		CardView ();
	}
	void CardView ()

	{
		List<HeroData> heroDatas = arenaOpponentData.GetListHeroDatas();
		for (int i =0; i< arenaCardViews.Length;i++)
		{
			if(i<heroDatas.Count)
			{
				arenaCardViews[i].Show(heroDatas[i]);
			} else
			{
				arenaCardViews[i].Hide();
			}
		}
		cardTable.Reposition ();
	}
	void Hide (GameObject o)
	{
		Hide ();
	}
}
