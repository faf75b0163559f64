/*
 * Shows one hero by id, using the numeric id as its name and a star sprite from its grade, and
 * shows splash when the hero is not in the dungeon team.
 */
using drataTo.Utils.Core;
using rot.main.datamanager;
using UnityEngine;

public class MateMemberView : MonoBehaviour
{
    public UILabel name;
    public UISprite icon_top;
    public UISprite icon_hero;
    public UISprite star;
    public GameObject splash;

    public void Show(int heroID)
    {
        NGUITools.SetActive(gameObject, true);
        var hero = new HeroData(heroID, 1, 0);
        name.text = hero.heroID + "";
        // Grade 4 gives the sprite name star4.
        star.spriteName = "star" + hero.grade;
        star.MakePixelPerfect();
        var teamManager = Service.Get<DungeonTeamDataManager>();
        bool isInTeam =  teamManager.GetListId().Contains(heroID) ? true : false;
        NGUITools.SetActive(splash, !isInTeam);
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
