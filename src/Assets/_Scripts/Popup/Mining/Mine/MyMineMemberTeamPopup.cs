/*
 * Popup showing one miner's team in a mine: name, level, avatar, hero cards and team power. Show
 * looks up the mine's cave and takes the entry at memberId as MyMineData.
 * ShowMyMineMemberParameter carries those two indices.
 */
using UnityEngine;
using rot.dataManager.offlineMode;
using drataTo.Utils.Core;
using System.Collections.Generic;
using rot.main.datamanager;

public class MyMineMemberTeamPopup : BasePopup {
    
    public UILabel lb_name;
    public UILabel lb_level;
    public UILabel lb_power;
    public UITexture avatar;
    public UITable card_table;
    public GameObject btn_close;
    private NewHeroCardView[] newHeroCardViews;

    protected override void Awake() {
        base.Awake();

        // Passing true also collects cards under inactive objects, so the card count does not
        // depend on what was shown last.
        newHeroCardViews = card_table.GetComponentsInChildren<NewHeroCardView>(true);
        UIEventListener.Get (btn_close).onClick += Hide;
    }

    public void Show(ShowMyMineMemberParameter parameter) {
        NGUITools.SetActive(gameObject, true);
        MyMineData myMineData = Service.Get<OfflineModeDataManager>().GetGoldCaveWithMineId(parameter.mineId).mines[parameter.memberId] as MyMineData;
        lb_name.text = myMineData.GetName();
        lb_level.text = myMineData.GetLevel().ToString();
        Utils.GetAvatar(myMineData.GetAvatar(), avatar);
        List<HeroData> heroDatas = myMineData.GetHeroData();

        // Cards past the hero count are hidden. With 5 cards and 3 heroes, cards 0 to 2 show and
        // cards 3 and 4 hide.
        for (int i = 0; i < newHeroCardViews.Length; i++)
        {
            if (i < heroDatas.Count)
            {
                HeroData data = heroDatas[i];
                newHeroCardViews[i].Show(data.heroID, data.lv, data.enchantLv);
            }
            else
            {
                newHeroCardViews[i].Hide();
            }
        }
        // Power comes from a fresh team manager loaded with the stored heroes, slots, formation
        // and enhance level, not from the player's live team.
        TeamWithFormationBuffDataManager teamManager = new TeamWithFormationBuffDataManager();
        teamManager.ChangeTeam(heroDatas, myMineData.GetListSlotHaveHero(), myMineData.GetFormationID(), myMineData.GetFormationEnhanceLevel());
        lb_power.text = Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.POWER) + ": " + Utils.GetTeamPower(teamManager);

    }

    /// <summary>
    /// Adapter so the close button's click delegate can call the parameterless Hide.
    /// </summary>
    public void Hide(GameObject o) {
        Hide();
    }
}

public class ShowMyMineMemberParameter {
    public int mineId;
    public int memberId;

    public ShowMyMineMemberParameter(int mineId, int memberId) {
        this.mineId = mineId;
        this.memberId = memberId;
    }
}
