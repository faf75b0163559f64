/*
 * Decides what happens when the player asks to combine a hero. A hero below the max enchant level
 * or the max level gets an error popup. A hero that belongs to any team gets a dismiss-all
 * request. Otherwise the combine popup opens, after an equipment popup listing the hero's equipped
 * items if it has any. The checks run in that order, so the level rule takes precedence over team
 * membership.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.command.impl;

public class CheckCombineRequiredCmd : Command {
    public CheckCombineRequiredCmd() {
    }

    [Inject]
    public int collectID { get; set; }

    public override void Execute() {
        UserCollectData collectData = Service.Get<UserCollectData>();
        // The hero is looked up by the injected collectID, and the team search then uses the
        // collect ID stored on the returned data.
        HeroCollectData heroCollectData = collectData.GetHeroCollectData(this.collectID);

        List<TeamData> team = Service.Get<UserTeam>().GetListTeamHaveHero(heroCollectData.collectID);

        HeroAdvanceStats requirement = heroCollectData.GetHeroData().HeroAdvanceStats;
        ConstantConfig constantConfig = Service.Get<ConfigManager>().GetConstantConfig();
        int maxEnchantLevel = constantConfig.maxEnchantLevel;
        int curEnchantLevel = heroCollectData.enchantLv;
        int maxLv = requirement.maxLevel; // Fix issue can't combine when enchant but hero not LV MAX
        int curLv = heroCollectData.lv;

        // Both limits must be reached; for example, enchant at max but level 59 of 60 still shows
        // the error.
        if (curEnchantLevel < maxEnchantLevel || curLv < maxLv) {
            string st = LocalizationText.NEED_ENCHANT_AND_LV_MAX;
            string btnStr = LocalizationText.OK;

            ErrorPopupParameter parameter = new ErrorPopupParameter(st, btnStr, null);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(parameter);
        }
        else if (team.Count > 0) {
            // The dismiss-all request carries the injected collectID and opens no combine popup on
            // this path.
            Service.Get<SignalManager>().dissmissAllSignal.Dispatch(new SendDismissAllObject(this.collectID));
        }
        else {
            EventDelegate eventDelegate = new EventDelegate(() => {
                Service.Get<SignalManager>().showHeroCombinePopupSignal.Dispatch(collectID);
            });

            HeroData heroData = heroCollectData.GetHeroData();
            List<EquipmentData> equipmentUsingData = heroData.GetIdEquipmentUsing();

            if (equipmentUsingData.Count > 0) {
                // The equipment popup receives eventDelegate, which opens the combine popup,
                // together with an empty delegate that does nothing.
                ShowHeroEquipmentUsingParameter initiator = new ShowHeroEquipmentUsingParameter(equipmentUsingData,
                    LocalizationText.IF_YOU_COMBINE_HERO, eventDelegate, new EventDelegate());

                Service.Get<SignalManager>().showHeroEquipmentUsingPopupSignal.Dispatch(initiator);
            }
            else {
                eventDelegate.Execute();
            }
        }
    }
}
