/*
 * Adapts the hero-and-item popup to defense mode. It uses a resources panel showing gold, gem and
 * DP, a title naming the current difficulty, a team keyed to that difficulty's purpose, and a hero
 * comparer built for the same difficulty.
 */
using rot.main.datamanager;
using rot.main.defense;
using rot.main.view;
using UnityEngine;
using drataTo.Utils.Core;

public class DefenseModeHeroAndItemPopup : HeroAndItemPopup {



    protected override InstantiateUserResourcesPanelParameter GetInstantiateUserResourcesPanelParameter() {
        EventDelegate.Callback func = () => {
            BackPopup();
        };

        return new InstantiateUserResourcesPanelParameter(gameObject,
              new UpdateType[] { UpdateType.GOLD, UpdateType.GEM, UpdateType.DP },
                GetResourcesPanelTittle(),
                new EventDelegate(func),
                UserResourcesLeftCornerType.None);
    }

    private string GetResourcesPanelTittle() {
        DefenseModeDifficulty difficulty = Service.Get<DefenseModeDataManager>().CurrentDifficulty;
        DefenseModeDifficultyConfig config = Service.Get<DefenseModeDataManager>().GetDefenseModeDifficultyConfig(difficulty);
        // The title is the shared defense-mode title, a space, and the localized difficulty name.
        return LocalizationText.DEFENSEMODE_TITTLE + " " + Localization.Get(config.nameLocalizeKey);
    }

    protected override InstantiateTeamViewParameter GetInstantiateTeamViewParameter() {
        // This popup passes true as the last team-view argument, where the briefing popup passes
        // false.
        return new InstantiateTeamViewParameter(teamContainer.gameObject, GetTeam(), TeamViewType.DEFENSE_MODE, true);
    }

    protected override Purpose GetTeam() {
        Purpose result = Utils.GetDefenseModePurpose(Service.Get<DefenseModeDataManager>().CurrentDifficulty);
        return result;
    }

    protected override CollectDataComparer GetHeroComparer() {
        return new DefenseModeHeroComparer(Service.Get<DefenseModeDataManager>().CurrentDifficulty);
    }
}
