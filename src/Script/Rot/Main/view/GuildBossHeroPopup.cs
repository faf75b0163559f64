/*
 * Guild boss version of the hero-and-item popup. It gives the shared popup a resource bar with
 * gold, gem and GC, the guild boss title and a back action, plus a team view built for the guild
 * boss team.
 */
using UnityEngine;
using rot.main.view;
using rot.config;
using rot.main.datamanager;

public class GuildBossHeroPopup : HeroAndItemPopup
{
    protected override InstantiateUserResourcesPanelParameter GetInstantiateUserResourcesPanelParameter()
    {
        EventDelegate onBack = new EventDelegate(() =>
        {
            BackPopup(null);
        });

        return new InstantiateUserResourcesPanelParameter(gameObject,
          new UpdateType[] { UpdateType.GOLD, UpdateType.GEM, UpdateType.GC},
          LocalizationText.GUILD_BOSS, onBack, UserResourcesLeftCornerType.None);
    }

    protected override InstantiateTeamViewParameter GetInstantiateTeamViewParameter()
    {
        return new InstantiateTeamViewParameter(teamContainer.gameObject, GetTeam(), TeamViewType.GUILD_BOSS,
            true);
    }

    protected override Purpose GetTeam()
    {
        Purpose team = Purpose.GUILD_BOSS;
        return team;
    }
}
