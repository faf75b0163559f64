using drataTo.Utils.Core;
using rot.main.datamanager;
using rot.main.sort;
using UnityEngine;

// The team of a mine (defense or attack): the formation being edited, the heroes it may take, and the two buttons
// the opener gave (ShowTeamFormationParameter, kept in GameStaticData by ShowCaveTeamFormationPopupCmd).
public class CaveTeamFormationPopup : BasePopup
{
	public UILabel lbTitle;
	public GameObject btnLeft;
	public GameObject btnRight;
	public GameObject btnClose;

	private UILabel lbLeft;
	private UILabel lbRight;
	private TeamFormationView formationView;

	protected override void Awake()
	{
		base.Awake();
		lbLeft = btnLeft.GetComponentInChildren<UILabel>();
		lbRight = btnRight.GetComponentInChildren<UILabel>();
		formationView = GetComponentInChildren<TeamFormationView>();
		UIEventListener.Get(btnLeft).onClick += ClickLeft;
		UIEventListener.Get(btnRight).onClick += ClickRight;
		UIEventListener.Get(btnClose).onClick += Hide;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
		ShowTeamFormationParameter parameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		lbTitle.text = parameter.formationType == TeamFormationType.MINING_ATTACK ? LocalizationText.ATTACK_TEAM : LocalizationText.DEFENSE_TEAM;
		ShowButton(btnLeft, lbLeft, parameter.leftButton);
		ShowButton(btnRight, lbRight, parameter.rightButton);
		formationView.SetSource(SortingSource.MINING_FORMATION_POPUP);
	}

	private static void ShowButton(GameObject button, UILabel label, ButtonDelegate data)
	{
		NGUITools.SetActive(button, data != null && data.isActiveButton);
		if (data != null && label != null)
		{
			label.text = data.tittle;
		}
	}

	private void ClickLeft(GameObject o)
	{
		Click(Service.Get<GameStaticData>().showTeamFormationParameter.leftButton);
	}

	private void ClickRight(GameObject o)
	{
		Click(Service.Get<GameStaticData>().showTeamFormationParameter.rightButton);
	}

	private static void Click(ButtonDelegate data)
	{
		if (data != null && data.onClickDelegate != null)
		{
			data.onClickDelegate.Execute();
		}
	}
}
