using drataTo.Utils.Core;
using rot.net;
using UnityEngine;

// A crusade island: its defender (name, level) and whether it fell; the island the player stands before can be
// attacked from here.
public class CrusadeIslandInfoPopup : BasePopup
{
	public UILabel lb_title;
	public UILabel lb_opponentName;
	public UILabel lb_opponentLevel;
	public GameObject defeatedMark;
	public GameObject btn_attack;
	public GameObject btn_close;

	private int islandId;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_attack).onClick += Attack;
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	public void Show(int islandId, bool isCurrent)
	{
		this.islandId = islandId;
		NGUITools.SetActive(gameObject, true);
		lb_title.text = string.Format(Localization.Get("CRUSADE_ISLAND"), islandId);
		CrusadeData crusade = Service.Get<UserData>().crusadeData;
		CrusadeNode node = crusade != null ? crusade.findNodeById(islandId) : null;
		bool down = crusade != null && crusade.isNodeDown(islandId);
		CrusadeOpponentData opponent = node != null ? node.opponentData : null;
		lb_opponentName.text = opponent != null ? opponent.displayName : string.Empty;
		lb_opponentLevel.text = opponent != null ? opponent.userLevel.ToString() : string.Empty;
		NGUITools.SetActive(defeatedMark, down);
		NGUITools.SetActive(btn_attack, isCurrent && !down);
	}

	void Attack(GameObject o)
	{
		Hide();
		Service.Get<rot.main.datamanager.SignalManager>().sendStartCrusadeSignal.Dispatch(islandId);
	}
}
