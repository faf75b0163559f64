/*
 * One column of the level-up popup, describing the buildings at a single guild level. The
 * current-level column lists unlock descriptions for every building returned; the next-level
 * column lists lock descriptions only for buildings enabled for review.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class GuildLevelUpdatePopupBuildingAvailableView : MonoBehaviour {
    public UILabel lb_level;
    public UILabel lb_building;

    public void Show(int level, bool isCurrent) {
        // For the next-level column, level - 1 is the current level, so a guild already at max
        // shows the max-level text instead of buildings for a further level.
        if(!isCurrent && rot.main.guild.GuildUtils.IsMaxGuildLevel(level - 1)) {
            ShowMax();
        }
        else {
            var levelTextHeader = isCurrent ? LocalizationText.GUILD_HALL_POPUP_CURRENT_LEVEL : LocalizationText.GUILD_HALL_POPUP_NEXT_LEVEL;
            lb_level.text = levelTextHeader + " " + level;
            string content = string.Empty;
            var highestBuildings = Service.Get<ConfigManager>().GetGuildConfig().GetListBuildingHighestLevelAvailableWithGuildLevel(level, isCurrent);
            for(int i = 0; i < highestBuildings.Count; i++) {
                var buildingConfig = highestBuildings[i];
                // Current-level entries are always listed; next-level entries appear only when the
                // building enables review.
                bool isEnableReview = isCurrent || buildingConfig.IsEnableReview();
                if(isEnableReview) {
                    content += "- " + GetDescription(buildingConfig, isCurrent) + "\n";
                }
            }
            lb_building.text = content;
        }
    }

    string GetDescription(GuildBuildingConfig buildingConfig, bool isCurrent) {
        return isCurrent ? Localization.Get(buildingConfig.unlockDescription) : Localization.Get(buildingConfig.lockDescription);
    }

    void ShowMax() {
        lb_level.text = LocalizationText.GUILD_HALL_POPUP_MAX_LEVEL;
        lb_building.text = string.Empty;
    }


}
