/*
 * Holds the current game mode and its rule system as plain settable properties. The instance
 * registers itself as a service on construction.
 */
using UnityEngine;
using rot.main.systems;

public class GameModeData
{
    private GameMode currentMode;
    private NormalSceneRuleSystem ruleSys;

    public GameMode CurrentMode
    {
        get { return currentMode; }
        set { currentMode = value; }
    }

    public NormalSceneRuleSystem RuleSystem
    {
        get { return ruleSys; }
        set { ruleSys = value; }
    }
	
    public GameModeData()
    {
        drataTo.Utils.Core.Service.Set<GameModeData>(this);
    }
}
