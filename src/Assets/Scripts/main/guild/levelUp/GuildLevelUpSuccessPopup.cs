/*
 * Confirmation shown after a guild levels up. It lists, one dash line each, the unlock
 * descriptions of buildings that the guild config returns for the new level and that are enabled
 * for review. The confirm button hides it.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class GuildLevelUpSuccessPopup : BasePopup {
    public UILabel lb_text;
    public GameObject btn_confirm;

    protected override void Awake() {
        base.Awake();
        UIEventListener.Get(btn_confirm).onClick += Hide;
    }

    public void Show(int level) {
        NGUITools.SetActiveSelf(gameObject, true);

        var highestBuildings = Service.Get<ConfigManager>().GetGuildConfig().GetListBuildingHighestLevelAvailableWithGuildLevel(level, false);

        string content = string.Empty;
        for(int i = 0; i < highestBuildings.Count; i++) {
            var buildingConfig = highestBuildings[i];
            if(buildingConfig.IsEnableReview()) {
                // Buildings not enabled for review are skipped; if none qualify, the label is left
                // empty.
                content += "- " + Localization.Get(buildingConfig.unlockDescription) + "\n";
            }
        }

        lb_text.text = content;
    }
}
