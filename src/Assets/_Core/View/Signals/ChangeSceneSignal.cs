/*
 * Declares eighteen StrangeIoC signals for loading scenes and entering battles; every one is
 * payload-free except GoToNodeSignal, whose listeners receive a single string.
 */
using strange.extensions.signal.impl;

namespace rot.main.signals
{
	public class LoadSignInSceneSignal : Signal
	{
	}

	public class LoadMainSceneSignal : Signal
	{
	}

	public class LoadSelectHeroSceneSignal : Signal
	{
	}

	public class OpenMapEditorSignal : Signal
	{
	}

	public class OpenTeamEditorSignal : Signal
	{
	}

	public class StartBattleArenaSignal : Signal
	{
	}

	public class StartTutorialDungeonSignal : Signal
	{
	}

	public class ChangeBattleSceneSignal : Signal
	{
	}
	
	public class LoadSceneTeamEditorSignal : Signal
	{
	}
	
	public class LoadSceneWordMapSignal : Signal
	{
	}
	
	public class LoadSceneCrusadeMapSignal : Signal
	{
	}
	
	/// <summary>
	/// The node is passed as a string, and nothing in the declaration constrains its value.
	/// </summary>
	public class GoToNodeSignal : Signal<string>
	{
	}

    public class EnterPvPArenaSignal : Signal
    {
    }

    public class EnterCaveBattleArenaSignal : Signal
    {
    }

    public class EnterCrusadeBattleSignal : Signal
    {
    }
	
	public class LoadScenePvpSignal : Signal
	{
    }

    public class EnterTowerArenaSignal : Signal
    {
    }

    /// <summary>
    /// Like the other tower signals, it is payload-free, so a dispatch carries no wave data.
    /// </summary>
    public class GotoNextTowerWaveSignal : Signal
    {
    }
}
