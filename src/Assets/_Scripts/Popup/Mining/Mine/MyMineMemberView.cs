/*
 * Avatar slot for a member of the player's mine. Show stores the mine and member indices and
 * displays the current user's avatar. A click on the slot itself dispatches a popup request for
 * that member's team.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.dataManager.offlineMode;
using rot.main.datamanager;

public class MyMineMemberView : MonoBehaviour {

    public UITexture avatar;

    private MyMineData myMineData;
	private int mineId;
	private int memberId;

	private void Awake()
	{
		UIEventListener.Get(gameObject).onClick += ShowTeam;
	}

	public void Show(int mineId, int memberId)
    {
        NGUITools.SetActive(gameObject, true);
		this.mineId = mineId;
		this.memberId = memberId;
		GoldCave cave = Service.Get<OfflineModeDataManager>().GetGoldCaveWithMineId(mineId);
		myMineData = cave.GetMyMineData();
		Utils.GetAvatar (Service.Get<UserData>().avatar, avatar);
	}

	public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
	}
	
	/// <summary>
	/// Uses the indices from the last Show, so a click before any Show sends zeros.
	/// </summary>
	private void ShowTeam(GameObject o)
    {
		ShowMyMineMemberParameter parameter = new ShowMyMineMemberParameter(mineId, memberId);
		Service.Get<SignalManager>().showMyMineMemberTeamPopupSignal.Dispatch(parameter);
	}
}
