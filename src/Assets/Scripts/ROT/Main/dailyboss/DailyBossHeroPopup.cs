using drataTo.Utils.Core;
using rot.main.datamanager;

namespace rot.main.dailyboss
{
	// The hero and team screen for the chosen challenge's team.
	public class DailyBossHeroPopup : HeroAndItemPopup
	{
		protected override InstantiateUserResourcesPanelParameter GetInstantiateUserResourcesPanelParameter()
		{
			EventDelegate onBack = new EventDelegate(() => {
				BackPopup(null);
			});
			return new InstantiateUserResourcesPanelParameter(gameObject,
				new UpdateType[] { UpdateType.GOLD, UpdateType.GEM },
				DailyBossUI.GetModeName(Service.Get<DailyBossDataManager>().DailyBossModeSelected), onBack, UserResourcesLeftCornerType.None);
		}

		protected override InstantiateTeamViewParameter GetInstantiateTeamViewParameter()
		{
			return new InstantiateTeamViewParameter(teamContainer.gameObject, GetTeam(), TeamViewType.DAILY_BOSS, true);
		}

		protected override Purpose GetTeam()
		{
			return DailyBossUI.GetPurpose(Service.Get<DailyBossDataManager>().DailyBossModeSelected);
		}
	}
}
