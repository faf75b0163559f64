/*
 * Declares five payload-free dungeon start and wave signals, plus a global-namespace
 * StartPvpRequestCallback that carries a StartPvPParameter.
 */
using strange.extensions.signal.impl;

using rot.main.parameter;



namespace rot.main.signals
{
	public class StartDailyDungeonSignal : Signal
	{
	}
	
	public class StartDefenseDungeonSignal : Signal
	{
	}
	
	public class GotoNextDefenseWaveSignal : Signal
	{
	}

    public class StartGuildDungeonSignal : Signal
	{
    }

	public class LoadSceneGuildMapSignal : Signal
	{
	}
}

public class StartPvpRequestCallback : Signal<StartPvPParameter>
{
}
