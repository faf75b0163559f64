/*
 * A tab button for one arena team type. Clicking it dispatches a team-change signal only when its
 * type is not already the selected one. OnChange restyles the sprite, label colour and depth
 * depending on whether the given type matches its own. Awake registers the click handler and
 * applies the current selection from GameStaticData.
 */
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.datamanager;

public class ArenaChangeTeamBtn : View
{
    const string ATTACK_SELECT = "btnAttackTop";
    const string ATTACK_UNSELECT = "btnDefTop";
    const string DEF_SELECT = "btnAttackBot";
    const string DEF_UNSELECT = "btnDefBot";

    public UISprite sp;
    public UILabel lb;

    public Color color;

    public ArenaTeamType type;

	// Use this for initialization
	void Awake () {
        UIEventListener.Get(gameObject).onClick += ChangeTeam;
        OnChange(Service.Get<GameStaticData>().arenaTeamType);
	}

    public void OnChange(ArenaTeamType arenaTeamType)
    {
        string button = string.Empty;
        int depth = 0;
        // Compares the selected team type with this button's own type to pick the selected or
        // unselected style.
        if (arenaTeamType == type)
        {
            button = (int)type == (int)ArenaTeamType.ATTACK ? ATTACK_SELECT : DEF_SELECT;
            lb.color = Color.white;
            // Selected depth -7 sits one above the unselected -8, so the active tab draws over the
            // other.
            depth = -7;
        }
        else
        {
            button = (int)type == (int)ArenaTeamType.ATTACK ? ATTACK_UNSELECT : DEF_UNSELECT;
            lb.color = color;
            depth = -8;
        }
        sp.spriteName = button;
        sp.MakePixelPerfect();
        sp.depth = depth;
    }

    /// <summary>
    /// Clicking the tab that is already selected dispatches nothing.
    /// </summary>
    void ChangeTeam(GameObject o)
    {
        if (Service.Get<GameStaticData>().arenaTeamType != type)
        {
            Service.Get<SignalManager>().changeArenaTeamSelectSignal.Dispatch(type);
        }
    }
}
