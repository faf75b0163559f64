using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

namespace rot.main.view
{
	// An arena team and its formation (GameStaticData.showArenaFormationParameter says which team, and whether the
	// popup leads to a battle): the formation editor, the team's power, and the fight button when it leads to one.
	public class ArenaFormationPopup : BasePopup
	{
		public TeamFormationEditView formationEdit;
		public UILabel lb_title;
		public UILabel lb_teamPower;
		public GameObject btn_fight;
		public GameObject btn_close;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(btn_fight).onClick += Fight;
			UIEventListener.Get(btn_close).onClick += Hide;
		}

		public void Show()
		{
			ShowArenaFormationParameter parameter = Service.Get<GameStaticData>().showArenaFormationParameter;
			NGUITools.SetActive(gameObject, true);
			bool attack = parameter == null || parameter.team == Purpose.ARENA_ATTACK;
			lb_title.text = Utils.FirstLetterToUpper(attack ? LocalizationText.ATTACK_TEAM : LocalizationText.DEFENSE_TEAM);
			NGUITools.SetActive(btn_fight, parameter != null && parameter.isFight);
			formationEdit.Show(attack ? Purpose.ARENA_ATTACK : Purpose.ARENA_DEFENSE);
			RefreshPower();
		}

		public void RefreshPower()
		{
			TeamWithFormationBuffDataManager team = formationEdit.GetPurpose() == Purpose.ARENA_ATTACK
				? (TeamWithFormationBuffDataManager)Service.Get<MyArenaAttackTeamManager>()
				: Service.Get<MyArenaDefenseTeamManager>();
			lb_teamPower.text = Utils.NumberFormat(Utils.GetTeamPower(team));
		}

		void Fight(GameObject o)
		{
			Hide();
			Service.Get<SignalManager>().sendStartSecondArenaBattleSignal.Dispatch();
		}
	}
}
