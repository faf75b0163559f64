/*
 * Shows one group of hero ids as a single card. When TeamBuffManager.HasOneInTeam reports a group
 * member in the dungeon team, the card shows the highest-grade member from the team; otherwise it
 * shows an empty slot. Tapping the card dispatches the member list popup with the tapped object
 * and the ids from the last Show.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

public class MateGroupView : MonoBehaviour
{
    private const string CARD_EMPTY = "slotEmpty";
    private const string CARD_BG = "cardBg";

    public UISprite bg;
    public UISprite icon_hero;
    public UISprite icon_top;
    public UISprite star;
    public UILabel name;
    private int heroID;
    private int[] listId;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick += ShowMateListId;
    }

    public void Show(int[] heroID)
    {
        NGUITools.SetActive(gameObject, true);
        // Kept for the tap handler; the array is the caller's own, not a copy.
        listId = heroID;

        var team = Service.Get<DungeonTeamDataManager>();
        var teamMate = Service.Get<TeamBuffManager>();
        bool isInTeam = teamMate.HasOneInTeam(heroID, team.GetListId());
        
        if (isInTeam)
        {
            bg.spriteName = CARD_BG;
            SetActiveInfoObject(true);
            ShowHighestHero(heroID);
        }
        else
        {
            bg.spriteName = CARD_EMPTY;
            SetActiveInfoObject(false);
        }
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }

    void ShowMateListId(GameObject o)
    {
        Service.Get<SignalManager>().showMateListMemberPopupSignal.Dispatch(o, listId);
    }

    void SetActiveInfoObject(bool isActive)
    {
        NGUITools.SetActive(icon_hero.gameObject, isActive);
        NGUITools.SetActive(icon_top.gameObject, isActive);
        NGUITools.SetActive(name.gameObject, isActive);
        NGUITools.SetActive(star.gameObject, isActive);
    }

    void ShowHighestHero(int[] heroID)
    {
        int highestGrade = 0;
        HeroAdvanceStats highestHero = null;
        var teamManager = Service.Get<DungeonTeamDataManager>();
        var heroConfig = Service.Get<ConfigManager>().GetHeroConfig();
        var teamList = teamManager.GetListId();
        for (int i = 0; i < heroID.Length; i++)
        {
            // Only ids found in the team count, and a grade must exceed the current best, so the
            // first of equal grades wins and a grade of 0 or below is never picked. For ids 11, 12
            // and 13, with 12 and 13 in the team at grade 3 each, 12 is shown.
            if (teamList.Contains(heroID[i]))
            {
                HeroAdvanceStats advanceHero = heroConfig.FindHeroAdvanceStats(heroID[i]);
                if (advanceHero.grade > highestGrade)
                {
                    highestGrade = advanceHero.grade;
                    highestHero = advanceHero;
                }
            }
        }

        name.text = Utils.GetHeroFullName(highestHero);
        star.spriteName = Utils.GetHeroStarSpriteName(highestHero);
        star.MakePixelPerfect();
        icon_hero.spriteName = Utils.GetHeroIcon(highestHero, icon_hero);
    }
}
